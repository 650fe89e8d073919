namespace eDocument.Server.BLL.Processing.Actions
{
    /// <summary>
    /// The stored parameter values of actions (DAL.ParameterOnAction).
    /// </summary>
    internal interface IParameterOnActionRepository
    {
    }
}
