/*
 * Fills form fields from the signed-in user's data. The property grid class lets the designer edit
 * the list of output fields, reading and writing it directly on the wrapped IdPortenPrefill.
 * Trigger then copies the user's Id, the birth date derived from it, the email and the mobile
 * number into those outputs. No input field is involved, so Trigger depends only on the context's
 * User.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Drawing.Design;
using eDocument.Controls;
using eDocument.Integration.Prefill;
using Common.Logging;

namespace eDocument.Integration.DifiIdPorten
{

    /// <summary>
    /// PropertyGridObject for the <see cref="IdPortenPrefill"/> integration.
    /// </summary>
    public class IdPortenPropertyGridObject : PropertyGridObjectBase<IdPortenPrefill>
    {

        /// <summary>
        /// The associated <see cref="IdPortenPrefill.OutputFields"/>.
        /// </summary>
        [Category("ID-porten")]
        [Description("Felter som skal preutfylles.")]
        [Editor(typeof(OutputFieldEditor<IdPortenOutput>), typeof(UITypeEditor))]
        public List<PrefillIntegrationOutputField<IdPortenOutput>> OutputFields
        {

            // Both accessors pass straight through to the wrapped integration, so this object
            // keeps no list of its own.
            get => PrefillIntegration.OutputFields;
            set => PrefillIntegration.OutputFields = value;

        }

    }

    /// <summary>
    /// Reads social security number, etc. from ID-porten.
    /// </summary>
    [Serializable]
    [CustomField("ID-porten", typeof(IdPortenPropertyGridObject))]
    public class IdPortenPrefill : NoInputPrefillIntegrationBase<IdPortenOutput>
    {

        private static readonly ILog Log = LogManager.GetLogger<IdPortenPrefill>();

        /// <inheritdoc/>
        public override Task Trigger(PrefillIntegrationContext context)
        {

            // A null context throws, while a missing user or a blank Id below ends quietly with a
            // completed task and nothing filled.
            if (context == null)

                throw new ArgumentNullException(nameof(context));

            if(context.User == null)
            {

                Log.Debug($"context.{nameof(context.User)} == null");
                return Task.CompletedTask;

            }

            if(string.IsNullOrWhiteSpace(context.User.Id))
            {

                Log.Debug("string.IsNullOrWhiteSpace(context.User.Id)");
                return Task.CompletedTask;

            }

            Log.Debug($"context.{nameof(context.User)}.{nameof(context.User.Id)}: " + context.User.Id);

            // Only an Id that passes the number check fills the number and birth-date outputs.
            // Otherwise a debug line is written and execution goes on.
            if (SocialSecurityNumberBox.IsValidSocialSecurityNumber(context.User.Id))
            {

                SetOutputValue(IdPortenOutput.SocialSecurityNumber, context.User.Id, context);
                SetOutputValue(IdPortenOutput.DateOfBirth, SocialSecurityNumberBox.GetBirthDateFromSocialSecurityNumber(context.User.Id), context);

            }
            else 

            Log.Debug($"context.{nameof(context.User)}.{nameof(context.User.Id)} is not valid ssno: " + context.User.Id);


            // This runs for any non-blank Id, valid or not, so email and mobile are set even when
            // the Id check failed.
            SetOutputValue(IdPortenOutput.EMail,context.User.Email, context);
            SetOutputValue(IdPortenOutput.Mobile, context.User.Mobile, context);

            // All work is synchronous, so the already-completed task is returned.
            return Task.CompletedTask;

        }

    }

}
