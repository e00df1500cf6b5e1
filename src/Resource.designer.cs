#pragma warning disable 1591

namespace GalviVo {
	
	
	/// <summary>
	///  Class containing all references to on disk resources
	///</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		static Resource() {
			Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
		}
		
		/// <summary>
		///  This class is automaticlly generated from the resources in xml folder 
		///</summary>
		public partial class Attribute {
			
			static Attribute() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		/// <summary>
		///  This class is automaticlly generated from the resources in xml folder 
		///</summary>
		public partial class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int bazarekar = 2130837504;

            // aapt resource value: 0x7f020001
            public const int bgsearch = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int blue_loading = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int btnPhone = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int btnsearch = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int Bullet = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int constraction = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int Education = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int employment = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int estate = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int family = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int header_LOGO = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int ic_action_about = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int ic_action_email = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int ic_action_view_as_grid = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int Icon = 2130837519;

            // aapt resource value: 0x7f020010
            public const int iconSelvolia = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int info = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int loading = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int offical = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int sad = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int search = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int splash = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int textviewsubcat = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int transpotian = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int icon_advertisement = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int icon_classified = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int icon_postjob = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int icon_lossandfound = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int icon_travel = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int icon_messages = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int icon_infoandnews = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int icon_job = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int yesterday_week = 2130837537;
			
			static Drawable() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		/// <summary>
		///  This class is automaticlly generated from the resources in xml folder 
		///</summary>
		public partial class Id {
			
			// aapt resource value: 0x7f060008
			public const int ADS_ListView = 2131099656;
			
			// aapt resource value: 0x7f06002b
			public const int GotoMainCat = 2131099691;
			
			// aapt resource value: 0x7f060026
			public const int MainCat_gridView2 = 2131099686;
			
			// aapt resource value: 0x7f060037
			public const int SubCat_ListView = 2131099703;
			
			// aapt resource value: 0x7f060039
			public const int SubTitle = 2131099705;
			
			// aapt resource value: 0x7f06001b
			public const int TableLayout01 = 2131099675;
			
			// aapt resource value: 0x7f06001c
			public const int TableRow01 = 2131099676;
			
			// aapt resource value: 0x7f060022
			public const int TextView33 = 2131099682;
			
			// aapt resource value: 0x7f060029
			public const int aboutus = 2131099689;
			
			// aapt resource value: 0x7f060019
			public const int btnCancelDate = 2131099673;
			
			// aapt resource value: 0x7f060024
			public const int btnGPRSSetting = 2131099684;
			
			// aapt resource value: 0x7f06002d
			public const int btnGetDate = 2131099693;
			
			// aapt resource value: 0x7f06002f
			public const int btnGetPrintDateGallery = 2131099695;
			
			// aapt resource value: 0x7f06003f
			public const int btnOutSide = 2131099711;
			
			// aapt resource value: 0x7f060023
			public const int btnRetryGetData = 2131099683;
			
			// aapt resource value: 0x7f06001a
			public const int btnSelectDate = 2131099674;
			
			// aapt resource value: 0x7f060031
			public const int btnShowResultSearch = 2131099697;
			
			// aapt resource value: 0x7f060047
			public const int btnTryAgan = 2131099719;
			
			// aapt resource value: 0x7f060025
			public const int btnWiFiSeting = 2131099685;
			
			// aapt resource value: 0x7f060040
			public const int button1 = 2131099712;
			
			// aapt resource value: 0x7f060041
			public const int button2 = 2131099713;
			
			// aapt resource value: 0x7f060042
			public const int button3 = 2131099714;
			
			// aapt resource value: 0x7f06002a
			public const int contactus = 2131099690;
			
			// aapt resource value: 0x7f06003d
			public const int container = 2131099709;
			
			// aapt resource value: 0x7f06003a
			public const int frameLayout1 = 2131099706;
			
			// aapt resource value: 0x7f06003e
			public const int gallery1 = 2131099710;
			
			// aapt resource value: 0x7f060030
			public const int gvPrintAdsGallery = 2131099696;
			
			// aapt resource value: 0x7f060018
			public const int ibtnDayDown = 2131099672;
			
			// aapt resource value: 0x7f060010
			public const int ibtnDayUp = 2131099664;
			
			// aapt resource value: 0x7f060017
			public const int ibtnMountDown = 2131099671;
			
			// aapt resource value: 0x7f06000f
			public const int ibtnMountUp = 2131099663;
			
			// aapt resource value: 0x7f06002e
			public const int ibtnNextDate = 2131099694;
			
			// aapt resource value: 0x7f06002c
			public const int ibtnPreviusDate = 2131099692;
			
			// aapt resource value: 0x7f060016
			public const int ibtnYearDown = 2131099670;
			
			// aapt resource value: 0x7f06000e
			public const int ibtnYearUp = 2131099662;
			
			// aapt resource value: 0x7f06001e
			public const int imageView1 = 2131099678;
			
			// aapt resource value: 0x7f06003b
			public const int imageView2 = 2131099707;
			
			// aapt resource value: 0x7f06001d
			public const int imgBtnAboutUs = 2131099677;
			
			// aapt resource value: 0x7f06001f
			public const int imgBtnContactUs = 2131099679;
			
			// aapt resource value: 0x7f060020
			public const int imgBtnShowSearchResult = 2131099680;
			
			// aapt resource value: 0x7f060027
			public const int imgMainCatIcon = 2131099687;
			
			// aapt resource value: 0x7f060033
			public const int imgPrintPageView = 2131099699;
			
			// aapt resource value: 0x7f06003c
			public const int imgPrintads = 2131099708;
			
			// aapt resource value: 0x7f060032
			public const int lilShowPrintPage = 2131099698;
			
			// aapt resource value: 0x7f060001
			public const int linearLayout1 = 2131099649;
			
			// aapt resource value: 0x7f06000a
			public const int linearLayout2 = 2131099658;

            // aapt resource value: 0x7f060002
            public const int linearLayout3 = 2131099650;
			
			// aapt resource value: 0x7f060005
			public const int linearLayout4 = 2131099653;
			
			// aapt resource value: 0x7f060035
			public const int logo = 2131099701;
			
			// aapt resource value: 0x7f060043
			public const int progressBar1 = 2131099715;
			
			// aapt resource value: 0x7f060044
			public const int progressBar2 = 2131099716;
			
			// aapt resource value: 0x7f060045
			public const int progressBar3 = 2131099717;
			
			// aapt resource value: 0x7f060046
			public const int progressBar4 = 2131099718;
			
			// aapt resource value: 0x7f06000c
			public const int tableLayout1 = 2131099660;
			
			// aapt resource value: 0x7f06000d
			public const int tableRow1 = 2131099661;
			
			// aapt resource value: 0x7f060011
			public const int tableRow2 = 2131099665;
			
			// aapt resource value: 0x7f060015
			public const int tableRow3 = 2131099669;
			
			// aapt resource value: 0x7f06000b
			public const int textView1 = 2131099659;
			
			// aapt resource value: 0x7f060036
			public const int textView4 = 2131099702;
			
			// aapt resource value: 0x7f060007
			public const int textview44444 = 2131099655;
			
			// aapt resource value: 0x7f060034
			public const int txt = 2131099700;
			
			// aapt resource value: 0x7f060000
			public const int txtAboutUs = 2131099648;
			
			// aapt resource value: 0x7f060004
			public const int txtAdsText = 2131099652;
			
			// aapt resource value: 0x7f060009
			public const int txtContactUs = 2131099657;
			
			// aapt resource value: 0x7f060012
			public const int txtDataYear = 2131099666;
			
			// aapt resource value: 0x7f060003
			public const int txtDate = 2131099651;
			
			// aapt resource value: 0x7f060014
			public const int txtDateDay = 2131099668;
			
			// aapt resource value: 0x7f060013
			public const int txtDateMount = 2131099667;
			
			// aapt resource value: 0x7f060028
			public const int txtMainCatItemTitle = 2131099688;
			
			// aapt resource value: 0x7f060006
			public const int txtPhoneNo = 2131099654;

            // aapt resource value: 0x7f060021
            public const int txtSearch = 2131099681;
			
			// aapt resource value: 0x7f060038
			public const int widget28 = 2131099704;
			
			// aapt resource value: 0x7f060048
			public const int tblMain = 2131099720;
			
			// aapt resource value: 0x7f060049
			public const int btnContactUs_head = 2131099721;
			
			// aapt resource value: 0x7f06004a
			public const int btnTel = 2131099722;
			
			// aapt resource value: 0x7f06004b
			public const int txtSearch_headsearch = 2131099723;
			
			// aapt resource value: 0x7f06004c
			public const int btnSearchAndResult_headSearch = 2131099724;
			
			// aapt resource value: 0x7f06004d
			public const int btnAboutUs = 2131099725;
			
			// aapt resource value: 0x7f06004e
			public const int btnContactUs = 2131099726;
			
			// aapt resource value: 0x7f06004f
			public const int btnMainMenu = 2131099727;
			
			// aapt resource value: 0x7f060050
			public const int img = 2131099728;
			
			// aapt resource value: 0x7f060051
			public const int name = 2131099729;
			
			// aapt resource value: 0x7f060052
			public const int tblSub_Title = 2131099730;
			
			// aapt resource value: 0x7f060053
			public const int lblTitle = 2131099731;
			
			// aapt resource value: 0x7f060054
			public const int lblText = 2131099732;
			
			// aapt resource value: 0x7f060055
			public const int lblPhone = 2131099733;
			
			// aapt resource value: 0x7f060056
			public const int webView = 2131099734;
			
			// aapt resource value: 0x7f060057
			public const int btnNextPage = 2131099735;
			
			static Id() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		/// <summary>
		///  This class is automaticlly generated from the resources in xml folder 
		///</summary>
		public partial class Layout {
			
			// aapt resource value: 0x7f030000
			public const int AboutUs = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int AdsItem = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int AdvertismentList = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int ContactUs = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int DateSelector = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int HeaderPart = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int HeaderSearch = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int InternetErrorPage = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int Main = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int MainCatItem = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int Menu = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int PrintDateGallery = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int SearchLayout = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int ShowPrintPage = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int splash = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int SubCategories = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int SubCatItem = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int test = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int test1 = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int test2 = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int TryCatchLayout = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int main = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int layout_head = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int layout_head_search = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int searchPage = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int options_menu = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int internetErrorPage = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int about_us = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int viewSubCatTable = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int adslist_row = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int viewMainCatTable = 2130903070;
			
			static Layout() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		/// <summary>
		///  This class is automaticlly generated from the resources in xml folder 
		///</summary>
		public partial class String {
			
			// aapt resource value: 0x7f040000
			public const int ApplicationName = 2130968576;
			
			static String() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		/// <summary>
		///  This class is automaticlly generated from the resources in xml folder 
		///</summary>
		public partial class Style {
			
			// aapt resource value: 0x7f050001
			public const int Theme_LightLayout = 2131034113;

            // aapt resource value: 0x7f050000
            public const int Theme_Splash = 2131034112;
			
			static Style() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
