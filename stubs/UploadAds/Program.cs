// Stand-in for the classified-ads SOAP web service that GalviVo calls (UploadAds.asmx), which
// can't be had here. It serves the four called methods on localhost:8811 from data.json: one
// company account, main categories with their subcategories, and ads in pages.
using System.ServiceModel;
using System.Text.Json;
using System.Xml.Serialization;
using SoapCore;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddSoapCore();
builder.Services.AddSingleton(JsonSerializer.Deserialize<Company>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")))!);
builder.Services.AddSingleton<UploadAds>();
var app = builder.Build();
((IApplicationBuilder)app).UseSoapEndpoint<UploadAds>("/UploadAds.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
app.Run("http://localhost:8811");

[ServiceContract(Namespace = "http://tempuri.org/")]
public class UploadAds(Company company)
{
    const int PageSize = 3;

    void CheckUser(int CompanyID, string UserName, string PWD)
    {
        if (CompanyID != company.CompanyID || UserName != company.UserName || PWD != company.PWD)
            throw new FaultException("Wrong company, user name or password");
    }

    static AdsMonoData[] Page(IEnumerable<AdsMonoData> ads, int PageNo) =>
        ads.Skip((PageNo - 1) * PageSize).Take(PageSize).ToArray();

    [OperationContract]
    public MainCategoryMonoData[] GetMainCategory(int CompanyID, string UserName, string PWD)
    {
        CheckUser(CompanyID, UserName, PWD);
        return company.MainCategories;
    }

    [OperationContract]
    public SubCategoryMonoData[] GetSubCategory(int CompanyID, string UserName, string PWD, int MainID)
    {
        CheckUser(CompanyID, UserName, PWD);
        return company.MainCategories.Where(m => m.MainID == MainID).SelectMany(m => m.Subs).ToArray();
    }

    [OperationContract]
    public AdsMonoData[] GetAds(int CompanyID, string UserName, string PWD, int SubID, int PageNo)
    {
        CheckUser(CompanyID, UserName, PWD);
        return Page(company.MainCategories.SelectMany(m => m.Subs).Where(s => s.SubID == SubID).SelectMany(s => s.Ads), PageNo);
    }

    [OperationContract]
    public AdsMonoData[] SearchAds(int CompanyID, string UserName, string PWD, string SearchWord, int PageNo)
    {
        CheckUser(CompanyID, UserName, PWD);
        return Page(company.MainCategories.SelectMany(m => m.Subs).SelectMany(s => s.Ads).Where(a => a.Text.Contains(SearchWord)), PageNo);
    }
}

public class Company
{
    public int CompanyID { get; set; }
    public string UserName { get; set; } = "";
    public string PWD { get; set; } = "";
    public MainCategoryMonoData[] MainCategories { get; set; } = [];
}

[XmlType(Namespace = "http://tempuri.org/")]
public class MainCategoryMonoData
{
    public int MainID { get; set; }
    public string Title { get; set; } = "";
    public byte[]? MIcon { get; set; }
    [XmlIgnore] public SubCategoryMonoData[] Subs { get; set; } = [];
}

[XmlType(Namespace = "http://tempuri.org/")]
public class SubCategoryMonoData
{
    public int SubID { get; set; }
    public string Title { get; set; } = "";
    [XmlIgnore] public AdsMonoData[] Ads { get; set; } = [];
}

[XmlType(Namespace = "http://tempuri.org/")]
public class AdsMonoData
{
    public int ID { get; set; }
    public string Text { get; set; } = "";
    public string Date { get; set; } = "";
    public string Phone { get; set; } = "";
}
