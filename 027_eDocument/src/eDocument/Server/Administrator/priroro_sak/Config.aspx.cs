namespace eDocument.Server.Administrator.priroro_sak
{
	public partial class Config : PriroroSakBasePage
	{
	}
}
