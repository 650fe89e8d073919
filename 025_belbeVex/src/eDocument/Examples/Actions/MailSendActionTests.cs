/*
 * NUnit tests with Rhino Mocks for MailSendAction, built through its two-argument constructor so
 * that the SMTP client and the address repository are mocks. Each test records its expectations,
 * replays them while it calls InitAsync or ExecuteAsync, and then asserts on the Result and on the
 * message the action built. SetUp gives each test fresh mocks and a random sender, recipient id,
 * subject and body, so the tests share no state.
 */
using System;
using System.Net.Mail;
using System.Threading.Tasks;
using eDocument.Core.Actions;
using Rhino.Mocks;
using NUnit.Framework;

namespace eDocument.Examples.Actions
{
    [TestFixture]
    public class MailSendActionTests
    {
        private MockRepository _mocks;
        private MailSendAction.ISmtpClient _smtpClient;
        private MailSendAction.MailAddressRepository _mailAddressRepository;
        private MailSendAction _mailSendAction;
        private IActionContext _context;
        private string _toAddress;
        private byte[] _binary;
        private Random _random;
        private Result _result;

        [SetUp]
        public void SetUp()
        {
            _random = new Random();
            _mocks = new MockRepository();
            // A strict mock fails on any call that was not recorded, so these tests also show that
            // InitAsync and ExecuteAsync make no calls on the context.
            _context = _mocks.StrictMock<IActionContext>();
            _smtpClient = _mocks.StrictMock<MailSendAction.ISmtpClient>();
            // A partial mock keeps the repository's real constructor and members except the
            // virtual ones given expectations. Because GetAddress is virtual, it can be stubbed
            // for a random To id that the two built-in entries would not contain.
            _mailAddressRepository = _mocks.PartialMock<MailSendAction.MailAddressRepository>();

            _mailSendAction = new MailSendAction(_mailAddressRepository, _smtpClient)
            {
                From = string.Format("{0}@test.no", Guid.NewGuid()),
                To = new Random().Next(),
                Body = Guid.NewGuid().ToString(),
                Subject = Guid.NewGuid().ToString()
            };

            _toAddress = string.Format("{0}@test.no", Guid.NewGuid());
            _binary = new byte[_random.Next(64)];
            _random.NextBytes(_binary);
            _result = null;
        }

        [Test]
        public async Task Init_constructs_a_mail_message()
        {
            using (_mocks.Record())
            {
                Expect.Call(_mailAddressRepository.GetAddress(_mailSendAction.To)).Return(_toAddress);
            }

            using (_mocks.Playback())
            {
                _result = await _mailSendAction.InitAsync(_context);
            }

            Assert.IsTrue(_result.IsSuccess);
            Assert.IsNotNull(_mailSendAction.MailMessage);
            Assert.AreEqual(_mailSendAction.From, _mailSendAction.MailMessage.From.Address);
            Assert.AreEqual(_toAddress, _mailSendAction.MailMessage.To.ToString());
            Assert.AreEqual(_mailSendAction.Subject, _mailSendAction.MailMessage.Subject);
            Assert.AreEqual(_mailSendAction.Body, _mailSendAction.MailMessage.Body);
        }

        [Test]
        public async Task Init_fails_when_sender_and_receiver_are_equal()
        {
            using (_mocks.Record())
            {
                // Returning the sender as the recipient drives InitAsync into its case-insensitive
                // equality check, which produces the failed result.
                Expect.Call(_mailAddressRepository.GetAddress(_mailSendAction.To)).Return(_mailSendAction.From);
            }

            using (_mocks.Playback())
            {
                _result = await _mailSendAction.InitAsync(_context);
            }

            Assert.IsFalse(_result.IsSuccess);
        }

        [Test]
        public async Task Finish_sends_mail()
        {
            using (_mocks.Record())
            {
                // In record mode this call registers the expected Send. SmtpHost and MailMessage
                // are still null here because InitAsync never ran, and ExecuteAsync passes exactly
                // those values.
                _smtpClient.Send(_mailSendAction.SmtpHost, _mailSendAction.MailMessage);
            }

            using (_mocks.Playback())
            {
                _result = await _mailSendAction.ExecuteAsync(_context);
            }

            Assert.IsTrue(_result.IsSuccess);
        }
    }
}
