namespace BLL.Recruitment.ApplicationContext
{
    /// <summary>
    /// The services write ApplicationContext.AppConfiguration with only `using DAL.Recruitment;`,
    /// which does not import the nested namespace; this name leads them to the DAL's settings.
    /// </summary>
    public class AppConfiguration : DAL.Recruitment.ApplicationContext.AppConfiguration
    {
    }
}
