namespace BLL.AdditionalHR.IAppSerivce.Orientations
{
    /// <summary>
    /// The mail headers of a request (IsSendMail, IsGeneralPassword) handed to a service.
    /// </summary>
    public class HeaderData
    {
        public bool IsSendMail { get; set; }
        public bool IsGeneralPassword { get; set; }

        public static HeaderData SendMailData(bool isSendMail, bool isGeneralPassword)
        {
            return new HeaderData() { IsSendMail = isSendMail, IsGeneralPassword = isGeneralPassword };
        }
    }
}
