namespace GalviVo.Classes
{
    /// <summary>
    /// The company account that every web service call sends, and the service's address.
    /// </summary>
    public static class Settings
    {
        public static int CompanyID = 1;
        public static string UserName = "galvivo";
        public static string PWD = "galvivo-pwd";
        public static string ServiceUrl = "http://localhost:8811/UploadAds.asmx";
    }
}
