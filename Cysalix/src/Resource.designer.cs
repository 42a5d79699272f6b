#pragma warning disable 1591

namespace Cysalix {
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
		}
		
		public Resource() {
		}
		
		public class Array {
			
			// aapt resource value: 0x7f050004
			public const int prefs_cut_piece_gps_update_period_options = 2131034116;
			
			// aapt resource value: 0x7f050005
			public const int prefs_cut_piece_gps_update_period_values = 2131034117;
			
			// aapt resource value: 0x7f050002
			public const int prefs_gps_accuracy_tolerance_options = 2131034114;
			
			// aapt resource value: 0x7f050003
			public const int prefs_gps_accuracy_tolerance_values = 2131034115;
			
			// aapt resource value: 0x7f050000
			public const int prefs_pop3_authentication_method_options = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int prefs_pop3_authentication_method_values = 2131034113;
			
			static Array() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array() {
			}
		}
		
		public class Attribute {
			
			// aapt resource value: 0x7f010004
			public const int centered = 2130771972;
			
			// aapt resource value: 0x7f01000c
			public const int clipPadding = 2130771980;
			
			// aapt resource value: 0x7f010005
			public const int fillColor = 2130771973;
			
			// aapt resource value: 0x7f01000d
			public const int footerColor = 2130771981;
			
			// aapt resource value: 0x7f010010
			public const int footerIndicatorHeight = 2130771984;
			
			// aapt resource value: 0x7f01000f
			public const int footerIndicatorStyle = 2130771983;
			
			// aapt resource value: 0x7f010011
			public const int footerIndicatorUnderlinePadding = 2130771985;
			
			// aapt resource value: 0x7f01000e
			public const int footerLineHeight = 2130771982;
			
			// aapt resource value: 0x7f010012
			public const int footerPadding = 2130771986;
			
			// aapt resource value: 0x7f010007
			public const int orientation = 2130771975;
			
			// aapt resource value: 0x7f010006
			public const int pageColor = 2130771974;
			
			// aapt resource value: 0x7f010008
			public const int radius = 2130771976;
			
			// aapt resource value: 0x7f010014
			public const int selectedBold = 2130771988;
			
			// aapt resource value: 0x7f010013
			public const int selectedColor = 2130771987;
			
			// aapt resource value: 0x7f010009
			public const int snap = 2130771977;
			
			// aapt resource value: 0x7f01000a
			public const int strokeColor = 2130771978;
			
			// aapt resource value: 0x7f01000b
			public const int strokeWidth = 2130771979;
			
			// aapt resource value: 0x7f010015
			public const int textColor = 2130771989;
			
			// aapt resource value: 0x7f010016
			public const int textSize = 2130771990;
			
			// aapt resource value: 0x7f010017
			public const int titlePadding = 2130771991;
			
			// aapt resource value: 0x7f010018
			public const int topPadding = 2130771992;
			
			// aapt resource value: 0x7f010000
			public const int vpiCirclePageIndicatorStyle = 2130771968;
			
			// aapt resource value: 0x7f010002
			public const int vpiTabPageIndicatorStyle = 2130771970;
			
			// aapt resource value: 0x7f010003
			public const int vpiTabTextStyle = 2130771971;
			
			// aapt resource value: 0x7f010001
			public const int vpiTitlePageIndicatorStyle = 2130771969;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Boolean {
			
			// aapt resource value: 0x7f060009
			public const int default_circle_indicator_centered = 2131099657;
			
			// aapt resource value: 0x7f06000a
			public const int default_circle_indicator_snap = 2131099658;
			
			// aapt resource value: 0x7f06000b
			public const int default_title_indicator_selected_bold = 2131099659;
			
			// aapt resource value: 0x7f060008
			public const int prefs_cut_piece_gps_auto_locate_defaultValue = 2131099656;
			
			// aapt resource value: 0x7f060007
			public const int prefs_cut_piece_gps_defaultValue = 2131099655;
			
			// aapt resource value: 0x7f060004
			public const int prefs_goods_grades_defaultValue = 2131099652;
			
			// aapt resource value: 0x7f060000
			public const int prefs_license_accepted_defaultValue = 2131099648;
			
			// aapt resource value: 0x7f060005
			public const int prefs_measures_defaultValue = 2131099653;
			
			// aapt resource value: 0x7f060006
			public const int prefs_play_sound_on_gps_fix_defaultValue = 2131099654;
			
			// aapt resource value: 0x7f060001
			public const int prefs_pop3_uses_ssl_defaultValue = 2131099649;
			
			// aapt resource value: 0x7f060003
			public const int prefs_smtp_retrieve_copy_as_bbc_defaultValue = 2131099651;
			
			// aapt resource value: 0x7f060002
			public const int prefs_smtp_uses_ssl_defaultValue = 2131099650;
			
			static Boolean() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean() {
			}
		}
		
		public class Color {
			
			// aapt resource value: 0x7f07000d
			public const int default_circle_indicator_fill_color = 2131165197;
			
			// aapt resource value: 0x7f07000e
			public const int default_circle_indicator_page_color = 2131165198;
			
			// aapt resource value: 0x7f07000f
			public const int default_circle_indicator_stroke_color = 2131165199;
			
			// aapt resource value: 0x7f070010
			public const int default_title_indicator_footer_color = 2131165200;
			
			// aapt resource value: 0x7f070011
			public const int default_title_indicator_selected_color = 2131165201;
			
			// aapt resource value: 0x7f070012
			public const int default_title_indicator_text_color = 2131165202;
			
			// aapt resource value: 0x7f070001
			public const int light_blue = 2131165185;
			
			// aapt resource value: 0x7f070000
			public const int light_coral = 2131165184;
			
			// aapt resource value: 0x7f070002
			public const int light_green = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int red = 2131165187;
			
			// aapt resource value: 0x7f070015
			public const int SelectedWorkingArea = 2131165205;
			
			// aapt resource value: 0x7f070016
			public const int text_foreground_active = 2131165206;
			
			// aapt resource value: 0x7f070005
			public const int vpi__background_holo_dark = 2131165189;
			
			// aapt resource value: 0x7f070006
			public const int vpi__background_holo_light = 2131165190;
			
			// aapt resource value: 0x7f070009
			public const int vpi__bright_foreground_disabled_holo_dark = 2131165193;
			
			// aapt resource value: 0x7f07000a
			public const int vpi__bright_foreground_disabled_holo_light = 2131165194;
			
			// aapt resource value: 0x7f070007
			public const int vpi__bright_foreground_holo_dark = 2131165191;
			
			// aapt resource value: 0x7f070008
			public const int vpi__bright_foreground_holo_light = 2131165192;
			
			// aapt resource value: 0x7f07000b
			public const int vpi__bright_foreground_inverse_holo_dark = 2131165195;
			
			// aapt resource value: 0x7f07000c
			public const int vpi__bright_foreground_inverse_holo_light = 2131165196;
			
			// aapt resource value: 0x7f070013
			public const int vpi__dark_theme = 2131165203;
			
			// aapt resource value: 0x7f070014
			public const int vpi__light_theme = 2131165204;
			
			// aapt resource value: 0x7f070004
			public const int yellow = 2131165188;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public class Dimension {
			
			// aapt resource value: 0x7f0c0000
			public const int default_circle_indicator_radius = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int default_circle_indicator_stroke_width = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int default_title_indicator_clip_padding = 2131492866;
			
			// aapt resource value: 0x7f0c0004
			public const int default_title_indicator_footer_indicator_height = 2131492868;
			
			// aapt resource value: 0x7f0c0005
			public const int default_title_indicator_footer_indicator_underline_padding = 2131492869;
			
			// aapt resource value: 0x7f0c0003
			public const int default_title_indicator_footer_line_height = 2131492867;
			
			// aapt resource value: 0x7f0c0006
			public const int default_title_indicator_footer_padding = 2131492870;
			
			// aapt resource value: 0x7f0c0007
			public const int default_title_indicator_text_size = 2131492871;
			
			// aapt resource value: 0x7f0c0008
			public const int default_title_indicator_title_padding = 2131492872;
			
			// aapt resource value: 0x7f0c0009
			public const int default_title_indicator_top_padding = 2131492873;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int _Icons = 2130837504;
			
			// aapt resource value: 0x7f020039
			public const int app_icon = 2130837561;
			
			// aapt resource value: 0x7f020001
			public const int Apply = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int auction_hammer_gavel = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int ax = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int barcode_2d = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int Blank = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int calculator = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int Cancel = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int cart = 2130837512;
			
			// aapt resource value: 0x7f02003a
			public const int CheckMark = 2130837562;
			
			// aapt resource value: 0x7f020009
			public const int compass = 2130837513;
			
			// aapt resource value: 0x7f02003b
			public const int Copyright = 2130837563;
			
			// aapt resource value: 0x7f02000a
			public const int custom_tab_indicator = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int custom_tab_indicator_focused = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int custom_tab_indicator_selected = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int custom_tab_indicator_selected_focused = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int custom_tab_indicator_selected_pressed = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int custom_tab_indicator_unselected = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int custom_tab_indicator_unselected_focused = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int custom_tab_indicator_unselected_pressed = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int Danger = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int Delete = 2130837523;
			
			// aapt resource value: 0x7f02003c
			public const int dialog_close = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int dialog_okay = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int dialog_warning = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int edit = 2130837567;
			
			// aapt resource value: 0x7f020014
			public const int email = 2130837524;
			
			// aapt resource value: 0x7f020040
			public const int EnumerationOutline = 2130837568;
			
			// aapt resource value: 0x7f020015
			public const int Erase = 2130837525;
			
			// aapt resource value: 0x7f020041
			public const int error = 2130837569;
			
			// aapt resource value: 0x7f020016
			public const int flag_finish = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int helmet = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int helmet16 = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int Help = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int help_2 = 2130837530;
			
			// aapt resource value: 0x7f020042
			public const int ic_action_cancel = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int ic_dialog_negative = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int ic_dialog_positive = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int ic_dialog_purpose = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int ic_info = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int icon = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int icon_green_map6 = 2130837576;
			
			// aapt resource value: 0x7f02001b
			public const int Import_ = 2130837531;
			
			// aapt resource value: 0x7f020049
			public const int infoabout = 2130837577;
			
			// aapt resource value: 0x7f02001c
			public const int Information = 2130837532;
			
			// aapt resource value: 0x7f02004a
			public const int input_error_background = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int invalid_box_border = 2130837579;
			
			// aapt resource value: 0x7f02001d
			public const int layer_gps = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int Left = 2130837534;
			
			// aapt resource value: 0x7f02004c
			public const int list_selector = 2130837580;
			
			// aapt resource value: 0x7f02001f
			public const int Logo48 = 2130837535;
			
			// aapt resource value: 0x7f02004d
			public const int main_retrieve = 2130837581;
			
			// aapt resource value: 0x7f020020
			public const int Measure = 2130837536;
			
			// aapt resource value: 0x7f02004e
			public const int NumberOutline = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int OK = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int ok_small = 2130837584;
			
			// aapt resource value: 0x7f020021
			public const int OpenLayers_trac = 2130837537;
			
			// aapt resource value: 0x7f020051
			public const int OrderPositionEditBackgroundBlue = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int OrderPositionEditBackgroundGreen = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int OrderPositionEditBackgroundRed = 2130837587;
			
			// aapt resource value: 0x7f020022
			public const int pencil = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int phone = 2130837539;
			
			// aapt resource value: 0x7f020054
			public const int phone_cell = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int phone_fixed = 2130837589;
			
			// aapt resource value: 0x7f020024
			public const int plus = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int rescue_point = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int Right = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int Save = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int set_security_question = 2130837544;
			
			// aapt resource value: 0x7f020056
			public const int shopping_basket = 2130837590;
			
			// aapt resource value: 0x7f020029
			public const int style_shape_frame_red = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int style_shape_frame_turquois = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int style_shape_frame_white = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int sum = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int Symbol_Insert = 2130837549;
			
			// aapt resource value: 0x7f020057
			public const int table = 2130837591;
			
			// aapt resource value: 0x7f02002e
			public const int telephone = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int tools = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int tree = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int tree_2 = 2130837553;
			
			// aapt resource value: 0x7f020058
			public const int user = 2130837592;
			
			// aapt resource value: 0x7f020032
			public const int vpi__tab_indicator = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int vpi__tab_selected_focused_holo = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int vpi__tab_selected_holo = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int vpi__tab_selected_pressed_holo = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int vpi__tab_unselected_focused_holo = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int vpi__tab_unselected_holo = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int vpi__tab_unselected_pressed_holo = 2130837560;
			
			// aapt resource value: 0x7f020059
			public const int warning = 2130837593;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f0b006a
			public const int Abbreviations = 2131427434;
			
			// aapt resource value: 0x7f0b00b8
			public const int AbbreviationsMenuItem = 2131427512;
			
			// aapt resource value: 0x7f0b0019
			public const int AccuracyTextView = 2131427353;
			
			// aapt resource value: 0x7f0b00bc
			public const int accuracyTextView = 2131427516;
			
			// aapt resource value: 0x7f0b0077
			public const int ActiproInfoTextView = 2131427447;
			
			// aapt resource value: 0x7f0b00bd
			public const int activityCutPiecesAdd_lubersBuyersExpandableListView = 2131427517;
			
			// aapt resource value: 0x7f0b00be
			public const int activityCutPiecesAdd_noEntries = 2131427518;
			
			// aapt resource value: 0x7f0b00bf
			public const int activityCutPiecesModifyDelete_cutPiecesListView = 2131427519;
			
			// aapt resource value: 0x7f0b007e
			public const int AddCutPiecesButton = 2131427454;
			
			// aapt resource value: 0x7f0b00c0
			public const int addCutPiecesButton = 2131427520;
			
			// aapt resource value: 0x7f0b0085
			public const int AddOrderPositionTableLayout = 2131427461;
			
			// aapt resource value: 0x7f0b0078
			public const int AhaSoftInfoTextView = 2131427448;
			
			// aapt resource value: 0x7f0b00ab
			public const int AmountButton = 2131427499;
			
			// aapt resource value: 0x7f0b0055
			public const int AmountLengthDiameterTextView = 2131427413;
			
			// aapt resource value: 0x7f0b0060
			public const int B0 = 2131427424;
			
			// aapt resource value: 0x7f0b0061
			public const int B1 = 2131427425;
			
			// aapt resource value: 0x7f0b0062
			public const int B2 = 2131427426;
			
			// aapt resource value: 0x7f0b0063
			public const int B3 = 2131427427;
			
			// aapt resource value: 0x7f0b0068
			public const int B4 = 2131427432;
			
			// aapt resource value: 0x7f0b0064
			public const int B5 = 2131427428;
			
			// aapt resource value: 0x7f0b0065
			public const int B6 = 2131427429;
			
			// aapt resource value: 0x7f0b0066
			public const int B7 = 2131427430;
			
			// aapt resource value: 0x7f0b0067
			public const int B8 = 2131427431;
			
			// aapt resource value: 0x7f0b0069
			public const int B9 = 2131427433;
			
			// aapt resource value: 0x7f0b0095
			public const int Back = 2131427477;
			
			// aapt resource value: 0x7f0b00c1
			public const int backButton = 2131427521;
			
			// aapt resource value: 0x7f0b008d
			public const int BearingTextView = 2131427469;
			
			// aapt resource value: 0x7f0b00c2
			public const int button0 = 2131427522;
			
			// aapt resource value: 0x7f0b00c3
			public const int button1 = 2131427523;
			
			// aapt resource value: 0x7f0b00c4
			public const int button2 = 2131427524;
			
			// aapt resource value: 0x7f0b00c5
			public const int button3 = 2131427525;
			
			// aapt resource value: 0x7f0b00c6
			public const int button4 = 2131427526;
			
			// aapt resource value: 0x7f0b00c7
			public const int button5 = 2131427527;
			
			// aapt resource value: 0x7f0b00c8
			public const int button6 = 2131427528;
			
			// aapt resource value: 0x7f0b00c9
			public const int button7 = 2131427529;
			
			// aapt resource value: 0x7f0b00ca
			public const int button8 = 2131427530;
			
			// aapt resource value: 0x7f0b00cb
			public const int button9 = 2131427531;
			
			// aapt resource value: 0x7f0b00cc
			public const int button_Pilot_Satellites = 2131427532;
			
			// aapt resource value: 0x7f0b00cd
			public const int buttonEvaluateDistancesViaGps = 2131427533;
			
			// aapt resource value: 0x7f0b0029
			public const int BuyerAbbreviationEditText = 2131427369;
			
			// aapt resource value: 0x7f0b0099
			public const int BuyerDetailsImageButton = 2131427481;
			
			// aapt resource value: 0x7f0b00ce
			public const int buyerDetailsImageButton = 2131427534;
			
			// aapt resource value: 0x7f0b0098
			public const int BuyerInfoFrameLayout = 2131427480;
			
			// aapt resource value: 0x7f0b00cf
			public const int buyerLinearLayout = 2131427535;
			
			// aapt resource value: 0x7f0b0028
			public const int BuyerNameEditText = 2131427368;
			
			// aapt resource value: 0x7f0b0048
			public const int BuyerNameTextView = 2131427400;
			
			// aapt resource value: 0x7f0b005d
			public const int BuyerTextView = 2131427421;
			
			// aapt resource value: 0x7f0b0034
			public const int BuyersLinearLayout = 2131427380;
			
			// aapt resource value: 0x7f0b00d0
			public const int compassview_pilot = 2131427536;
			
			// aapt resource value: 0x7f0b0030
			public const int ComputeScmButton = 2131427376;
			
			// aapt resource value: 0x7f0b00d1
			public const int computeScmButton = 2131427537;
			
			// aapt resource value: 0x7f0b00d2
			public const int contactname = 2131427538;
			
			// aapt resource value: 0x7f0b006b
			public const int ContactTextView = 2131427435;
			
			// aapt resource value: 0x7f0b0011
			public const int ContactsLinearLayout = 2131427345;
			
			// aapt resource value: 0x7f0b00d3
			public const int context_cutPiecesModifyDelete_delete = 2131427539;
			
			// aapt resource value: 0x7f0b00d4
			public const int context_cutPiecesModifyDelete_orderPositionDetails = 2131427540;
			
			// aapt resource value: 0x7f0b007d
			public const int ControlLinearLayout = 2131427453;
			
			// aapt resource value: 0x7f0b00d5
			public const int controlLinearLayout = 2131427541;
			
			// aapt resource value: 0x7f0b00b6
			public const int CopyMenuItem = 2131427510;
			
			// aapt resource value: 0x7f0b0072
			public const int CopyrightTextView = 2131427442;
			
			// aapt resource value: 0x7f0b00d6
			public const int currentuser_usertextview = 2131427542;
			
			// aapt resource value: 0x7f0b006e
			public const int CurrentUserFrag = 2131427438;
			
			// aapt resource value: 0x7f0b00d7
			public const int currentUserFragment = 2131427543;
			
			// aapt resource value: 0x7f0b00b3
			public const int CustomerInfoMenuItem = 2131427507;
			
			// aapt resource value: 0x7f0b00d8
			public const int cutpiece_addmodifydelete_sumtextview = 2131427544;
			
			// aapt resource value: 0x7f0b00d9
			public const int cutpiece_currentuserfragment = 2131427545;
			
			// aapt resource value: 0x7f0b0009
			public const int CutPieceAddModifyDeleteHeaderFrag = 2131427337;
			
			// aapt resource value: 0x7f0b00da
			public const int CutPieceModifyDeleteItemView_BuyerValueTextView = 2131427546;
			
			// aapt resource value: 0x7f0b00db
			public const int CutPieceModifyDeleteItemView_ClassificationValueTextView = 2131427547;
			
			// aapt resource value: 0x7f0b00dc
			public const int CutPieceModifyDeleteItemView_DateValueTextView = 2131427548;
			
			// aapt resource value: 0x7f0b00dd
			public const int CutPieceModifyDeleteItemView_GeoCoordinatesValidImageView = 2131427549;
			
			// aapt resource value: 0x7f0b00de
			public const int CutPieceModifyDeleteItemView_NumberTableRow = 2131427550;
			
			// aapt resource value: 0x7f0b00df
			public const int CutPieceModifyDeleteItemView_NumberValueTextView = 2131427551;
			
			// aapt resource value: 0x7f0b00e0
			public const int CutPieceModifyDeleteItemView_OrderNumberValueTextView = 2131427552;
			
			// aapt resource value: 0x7f0b00e1
			public const int CutPieceModifyDeleteItemView_SizeValueTextView = 2131427553;
			
			// aapt resource value: 0x7f0b00e2
			public const int CutPieceModifyDeleteItemView_VolumeValueTextView = 2131427554;
			
			// aapt resource value: 0x7f0b000d
			public const int CutPiecesListView = 2131427341;
			
			// aapt resource value: 0x7f0b0050
			public const int DateTimeTextView = 2131427408;
			
			// aapt resource value: 0x7f0b008c
			public const int DeclinationTextView = 2131427468;
			
			// aapt resource value: 0x7f0b00a3
			public const int DeleteLocationDataButton = 2131427491;
			
			// aapt resource value: 0x7f0b00e3
			public const int deleteLocationDataButton = 2131427555;
			
			// aapt resource value: 0x7f0b00b4
			public const int DeleteMenuItem = 2131427508;
			
			// aapt resource value: 0x7f0b0083
			public const int DeviceGuidTextView = 2131427459;
			
			// aapt resource value: 0x7f0b00e4
			public const int deviceGuidTextView = 2131427556;
			
			// aapt resource value: 0x7f0b00af
			public const int DiameterButton = 2131427503;
			
			// aapt resource value: 0x7f0b00ae
			public const int DiameterErrorFrameLayout = 2131427502;
			
			// aapt resource value: 0x7f0b0018
			public const int DistanceTextView = 2131427352;
			
			// aapt resource value: 0x7f0b00b5
			public const int EditMenuItem = 2131427509;
			
			// aapt resource value: 0x7f0b00e5
			public const int editorderposition_button = 2131427557;
			
			// aapt resource value: 0x7f0b00e6
			public const int emergencyDetailsFragmentContainer = 2131427558;
			
			// aapt resource value: 0x7f0b002d
			public const int EnduranceGuidelineEditText = 2131427373;
			
			// aapt resource value: 0x7f0b0090
			public const int EnduranceGuidelineTextView = 2131427472;
			
			// aapt resource value: 0x7f0b0082
			public const int ErrorTextView = 2131427458;
			
			// aapt resource value: 0x7f0b00e7
			public const int errorTextView = 2131427559;
			
			// aapt resource value: 0x7f0b003c
			public const int EvaluateDistancesViaGpsButton = 2131427388;
			
			// aapt resource value: 0x7f0b00a2
			public const int EvaluateLocationViaGpsButton = 2131427490;
			
			// aapt resource value: 0x7f0b00e8
			public const int evaluateLocationViaGpsButton = 2131427560;
			
			// aapt resource value: 0x7f0b00e9
			public const int extensionTextView1 = 2131427561;
			
			// aapt resource value: 0x7f0b00ea
			public const int extensionTextView2 = 2131427562;
			
			// aapt resource value: 0x7f0b0079
			public const int FatCowInfoTextView = 2131427449;
			
			// aapt resource value: 0x7f0b00a5
			public const int FixLengthsLabelTextView = 2131427493;
			
			// aapt resource value: 0x7f0b00a7
			public const int FixLengthsTextView = 2131427495;
			
			// aapt resource value: 0x7f0b00eb
			public const int FixValueSelectionItemView_ValueTextView = 2131427563;
			
			// aapt resource value: 0x7f0b0056
			public const int FixValueTextView = 2131427414;
			
			// aapt resource value: 0x7f0b0070
			public const int FixValuesListView = 2131427440;
			
			// aapt resource value: 0x7f0b0041
			public const int Footer = 2131427393;
			
			// aapt resource value: 0x7f0b005a
			public const int ForestDistrictTextView = 2131427418;
			
			// aapt resource value: 0x7f0b00ec
			public const int forestDistrictTextView = 2131427564;
			
			// aapt resource value: 0x7f0b00ed
			public const int fragment_CutPieceAddModifyDeleteHeader = 2131427565;
			
			// aapt resource value: 0x7f0b00ee
			public const int fragment_workingArea = 2131427566;
			
			// aapt resource value: 0x7f0b00ef
			public const int frmWizardFooter = 2131427567;
			
			// aapt resource value: 0x7f0b00f0
			public const int frmWizardHeader = 2131427568;
			
			// aapt resource value: 0x7f0b00f1
			public const int frmWizardStep = 2131427569;
			
			// aapt resource value: 0x7f0b00f2
			public const int frmWizardStep2 = 2131427570;
			
			// aapt resource value: 0x7f0b00f3
			public const int frmWizardStep3 = 2131427571;
			
			// aapt resource value: 0x7f0b0049
			public const int GoodGradesTextView = 2131427401;
			
			// aapt resource value: 0x7f0b00f4
			public const int GoodsGradeFragmentGoodsGradesRadioGroup = 2131427572;
			
			// aapt resource value: 0x7f0b00f5
			public const int GoodsGradeFragmentIsFetchedCheckBox = 2131427573;
			
			// aapt resource value: 0x7f0b00f6
			public const int GoodsGradeFragmentIsUncutPartCheckBox = 2131427574;
			
			// aapt resource value: 0x7f0b00f7
			public const int GoodsGradeFragmentLumberBuyerTextView = 2131427575;
			
			// aapt resource value: 0x7f0b00f8
			public const int GoodsGradeFragmentNumberEditText = 2131427576;
			
			// aapt resource value: 0x7f0b00f9
			public const int goodsGradeLinearLayout = 2131427577;
			
			// aapt resource value: 0x7f0b0054
			public const int GoodsGradeSizeGradeTextView = 2131427412;
			
			// aapt resource value: 0x7f0b0042
			public const int GoodsGradesFragment = 2131427394;
			
			// aapt resource value: 0x7f0b0036
			public const int GoodsGradesLinearLayout = 2131427382;
			
			// aapt resource value: 0x7f0b00a1
			public const int GoodsGradesRadioGroup = 2131427489;
			
			// aapt resource value: 0x7f0b008f
			public const int GoodsGradesTextView = 2131427471;
			
			// aapt resource value: 0x7f0b0044
			public const int GpsLocationFragment = 2131427396;
			
			// aapt resource value: 0x7f0b005f
			public const int GpsSupportImageView = 2131427423;
			
			// aapt resource value: 0x7f0b004c
			public const int GroupTextView = 2131427404;
			
			// aapt resource value: 0x7f0b0040
			public const int Header = 2131427392;
			
			// aapt resource value: 0x7f0b008e
			public const int HeightTextView = 2131427470;
			
			// aapt resource value: 0x7f0b00fa
			public const int imageTextView1 = 2131427578;
			
			// aapt resource value: 0x7f0b00fb
			public const int imageTextView2 = 2131427579;
			
			// aapt resource value: 0x7f0b00fc
			public const int imageTextView3 = 2131427580;
			
			// aapt resource value: 0x7f0b00fd
			public const int imageTextView4 = 2131427581;
			
			// aapt resource value: 0x7f0b00fe
			public const int imageTextView5 = 2131427582;
			
			// aapt resource value: 0x7f0b00ff
			public const int imageTextView6 = 2131427583;
			
			// aapt resource value: 0x7f0b0100
			public const int imgLumber = 2131427584;
			
			// aapt resource value: 0x7f0b00b2
			public const int IncludeDataCheckBox = 2131427506;
			
			// aapt resource value: 0x7f0b0101
			public const int indicator_Main = 2131427585;
			
			// aapt resource value: 0x7f0b00bb
			public const int InfoMenuItem = 2131427515;
			
			// aapt resource value: 0x7f0b0094
			public const int InnerTextView = 2131427476;
			
			// aapt resource value: 0x7f0b009e
			public const int IsFetchedCheckBox = 2131427486;
			
			// aapt resource value: 0x7f0b009f
			public const int IsUncutPartCheckBox = 2131427487;
			
			// aapt resource value: 0x7f0b0017
			public const int LastGpsUpdateTimeTextView = 2131427351;
			
			// aapt resource value: 0x7f0b003d
			public const int LastUpdateTimeTextView = 2131427389;
			
			// aapt resource value: 0x7f0b004d
			public const int LeftPartLinearLayout = 2131427405;
			
			// aapt resource value: 0x7f0b00ad
			public const int LengthButton = 2131427501;
			
			// aapt resource value: 0x7f0b00ac
			public const int LengthErrorFrameLayout = 2131427500;
			
			// aapt resource value: 0x7f0b0037
			public const int LengthFromButton = 2131427383;
			
			// aapt resource value: 0x7f0b0102
			public const int lengthFromButton = 2131427586;
			
			// aapt resource value: 0x7f0b0039
			public const int LengthToButton = 2131427385;
			
			// aapt resource value: 0x7f0b0103
			public const int lengthToButton = 2131427587;
			
			// aapt resource value: 0x7f0b0038
			public const int LengthToErrorFrameLayout = 2131427384;
			
			// aapt resource value: 0x7f0b0104
			public const int lengthToErrorFrameLayout = 2131427588;
			
			// aapt resource value: 0x7f0b00ba
			public const int LicenseMenuItem = 2131427514;
			
			// aapt resource value: 0x7f0b0105
			public const int licenseTextView = 2131427589;
			
			// aapt resource value: 0x7f0b0106
			public const int ListViewFixSelectionListView = 2131427590;
			
			// aapt resource value: 0x7f0b0107
			public const int listViewRescuePoints = 2131427591;
			
			// aapt resource value: 0x7f0b004f
			public const int LocationImageView = 2131427407;
			
			// aapt resource value: 0x7f0b008b
			public const int LocationTextView = 2131427467;
			
			// aapt resource value: 0x7f0b0108
			public const int locationTextView = 2131427592;
			
			// aapt resource value: 0x7f0b00b1
			public const int LoopCheckBox = 2131427505;
			
			// aapt resource value: 0x7f0b00b0
			public const int LoopTableLayout = 2131427504;
			
			// aapt resource value: 0x7f0b0027
			public const int LumberAbbreviationEditText = 2131427367;
			
			// aapt resource value: 0x7f0b00a4
			public const int LumberBuyerGoodsGradeTextView = 2131427492;
			
			// aapt resource value: 0x7f0b0051
			public const int LumberBuyerTextView = 2131427409;
			
			// aapt resource value: 0x7f0b0109
			public const int lumberLinearLayout = 2131427593;
			
			// aapt resource value: 0x7f0b0026
			public const int LumberNameEditText = 2131427366;
			
			// aapt resource value: 0x7f0b005c
			public const int LumberTextView = 2131427420;
			
			// aapt resource value: 0x7f0b000c
			public const int LumbersBuyersExpandableListView = 2131427340;
			
			// aapt resource value: 0x7f0b0035
			public const int LumbersLinearLayout = 2131427381;
			
			// aapt resource value: 0x7f0b007b
			public const int Main_Cut = 2131427451;
			
			// aapt resource value: 0x7f0b0084
			public const int Main_Manage = 2131427460;
			
			// aapt resource value: 0x7f0b010a
			public const int main_manage_orderpositionslistview = 2131427594;
			
			// aapt resource value: 0x7f0b010b
			public const int main_manage_showretrieveoptionsbutton = 2131427595;
			
			// aapt resource value: 0x7f0b00b9
			public const int ManualMenuItem = 2131427513;
			
			// aapt resource value: 0x7f0b0088
			public const int ManuallyButton = 2131427464;
			
			// aapt resource value: 0x7f0b0012
			public const int MapWebView = 2131427346;
			
			// aapt resource value: 0x7f0b0005
			public const int MeasureInput = 2131427333;
			
			// aapt resource value: 0x7f0b0043
			public const int MeasuresFragment = 2131427395;
			
			// aapt resource value: 0x7f0b010c
			public const int MeasuresFragmentAmountButton = 2131427596;
			
			// aapt resource value: 0x7f0b010d
			public const int MeasuresFragmentDiameterButton = 2131427597;
			
			// aapt resource value: 0x7f0b010e
			public const int MeasuresFragmentDiameterErrorFrameLayout = 2131427598;
			
			// aapt resource value: 0x7f0b010f
			public const int MeasuresFragmentFixLengthLabelTextView = 2131427599;
			
			// aapt resource value: 0x7f0b0110
			public const int MeasuresFragmentFixLengthTextView = 2131427600;
			
			// aapt resource value: 0x7f0b0111
			public const int MeasuresFragmentIncludedDataCheckBox = 2131427601;
			
			// aapt resource value: 0x7f0b0112
			public const int MeasuresFragmentLengthButton = 2131427602;
			
			// aapt resource value: 0x7f0b0113
			public const int MeasuresFragmentLengthErrorFrameLayout = 2131427603;
			
			// aapt resource value: 0x7f0b0114
			public const int MeasuresFragmentLoopCheckBox = 2131427604;
			
			// aapt resource value: 0x7f0b0115
			public const int MeasuresFragmentLoopTableLayout = 2131427605;
			
			// aapt resource value: 0x7f0b0116
			public const int MeasuresFragmentLumberBuyerGoodsGradeTextView = 2131427606;
			
			// aapt resource value: 0x7f0b0117
			public const int MeasuresFragmentMinMaxTextView = 2131427607;
			
			// aapt resource value: 0x7f0b0118
			public const int MeasuresFragmentNoteEditText = 2131427608;
			
			// aapt resource value: 0x7f0b0119
			public const int MeasuresFragmentSelectFixValueButton = 2131427609;
			
			// aapt resource value: 0x7f0b011a
			public const int MeasuresFragmentSizeGradeTextView = 2131427610;
			
			// aapt resource value: 0x7f0b011b
			public const int MeasuresFragmentToleranceTextView = 2131427611;
			
			// aapt resource value: 0x7f0b011c
			public const int MeasuresFragmentTreetopTextView = 2131427612;
			
			// aapt resource value: 0x7f0b011d
			public const int menu_context_duplicate = 2131427613;
			
			// aapt resource value: 0x7f0b011e
			public const int menu_context_edit = 2131427614;
			
			// aapt resource value: 0x7f0b011f
			public const int menu_context_remove = 2131427615;
			
			// aapt resource value: 0x7f0b00a9
			public const int MinMaxTextView = 2131427497;
			
			// aapt resource value: 0x7f0b007f
			public const int ModifyDeleteCutPieceButton = 2131427455;
			
			// aapt resource value: 0x7f0b0120
			public const int modifyDeleteCutPieceButton = 2131427616;
			
			// aapt resource value: 0x7f0b001a
			public const int MultiIndicatorCompassView = 2131427354;
			
			// aapt resource value: 0x7f0b0096
			public const int Next = 2131427478;
			
			// aapt resource value: 0x7f0b0121
			public const int nextButton = 2131427617;
			
			// aapt resource value: 0x7f0b000b
			public const int NoEntriesTextView = 2131427339;
			
			// aapt resource value: 0x7f0b0031
			public const int NotAvailableTextView = 2131427377;
			
			// aapt resource value: 0x7f0b0122
			public const int notAvailableTextView = 2131427618;
			
			// aapt resource value: 0x7f0b002f
			public const int NoteEditText = 2131427375;
			
			// aapt resource value: 0x7f0b0091
			public const int NoteTableRow = 2131427473;
			
			// aapt resource value: 0x7f0b0092
			public const int NoteTextView = 2131427474;
			
			// aapt resource value: 0x7f0b0123
			public const int numberDecoratorLinearLayoutOneValue = 2131427619;
			
			// aapt resource value: 0x7f0b0124
			public const int numberDecoratorLinearLayoutTenthValue = 2131427620;
			
			// aapt resource value: 0x7f0b0125
			public const int numberDecoratorLinearLayoutTenValue = 2131427621;
			
			// aapt resource value: 0x7f0b00a0
			public const int NumberEditText = 2131427488;
			
			// aapt resource value: 0x7f0b0052
			public const int NumberTableRow = 2131427410;
			
			// aapt resource value: 0x7f0b0053
			public const int NumberTextView = 2131427411;
			
			// aapt resource value: 0x7f0b0007
			public const int OneValue = 2131427335;
			
			// aapt resource value: 0x7f0b0073
			public const int OpenLayersInfoTextView = 2131427443;
			
			// aapt resource value: 0x7f0b0074
			public const int OpenPopInfoTextView = 2131427444;
			
			// aapt resource value: 0x7f0b0126
			public const int optionsmenuitem_Main_Abbreviations = 2131427622;
			
			// aapt resource value: 0x7f0b0127
			public const int optionsmenuitem_Main_Configuration = 2131427623;
			
			// aapt resource value: 0x7f0b0128
			public const int optionsmenuitem_Main_Information = 2131427624;
			
			// aapt resource value: 0x7f0b0129
			public const int optionsmenuitem_Main_License = 2131427625;
			
			// aapt resource value: 0x7f0b012a
			public const int optionsmenuitem_Main_Manual = 2131427626;
			
			// aapt resource value: 0x7f0b012b
			public const int ordererLinearLayout = 2131427627;
			
			// aapt resource value: 0x7f0b012c
			public const int OrderItemBuyer = 2131427628;
			
			// aapt resource value: 0x7f0b012d
			public const int OrderItemDateTime = 2131427629;
			
			// aapt resource value: 0x7f0b012e
			public const int OrderItemLumber = 2131427630;
			
			// aapt resource value: 0x7f0b012f
			public const int OrderItemOrderer = 2131427631;
			
			// aapt resource value: 0x7f0b0130
			public const int OrderItemOrderNumber = 2131427632;
			
			// aapt resource value: 0x7f0b0131
			public const int OrderItemOrderNumberTableRow = 2131427633;
			
			// aapt resource value: 0x7f0b0132
			public const int OrderItemQuantity = 2131427634;
			
			// aapt resource value: 0x7f0b0133
			public const int OrderItemRescuePointDistrict = 2131427635;
			
			// aapt resource value: 0x7f0b0134
			public const int OrderItemRescuePointGpsIcon = 2131427636;
			
			// aapt resource value: 0x7f0b0135
			public const int OrderItemRescuePointNumber = 2131427637;
			
			// aapt resource value: 0x7f0b0136
			public const int OrderItemTableGoodsGrades = 2131427638;
			
			// aapt resource value: 0x7f0b0137
			public const int OrderItemTableSizeGrade = 2131427639;
			
			// aapt resource value: 0x7f0b0138
			public const int OrderItemWorkingAreaForestDistrict = 2131427640;
			
			// aapt resource value: 0x7f0b0139
			public const int OrderItemWorkingAreaSection = 2131427641;
			
			// aapt resource value: 0x7f0b002a
			public const int OrderNumberEditText = 2131427370;
			
			// aapt resource value: 0x7f0b013a
			public const int orderNumbersLinearLayout = 2131427642;
			
			// aapt resource value: 0x7f0b0046
			public const int OrderNumberTableRow = 2131427398;
			
			// aapt resource value: 0x7f0b0047
			public const int OrderNumberTextView = 2131427399;
			
			// aapt resource value: 0x7f0b0032
			public const int OrderNumbersLinearLayout = 2131427378;
			
			// aapt resource value: 0x7f0b013b
			public const int OrderpositiondetailsLayoutDialogDistrictTextView = 2131427643;
			
			// aapt resource value: 0x7f0b013c
			public const int OrderpositiondetailsLayoutDialogEnduranceGuidelineTextView = 2131427644;
			
			// aapt resource value: 0x7f0b013d
			public const int OrderpositiondetailsLayoutDialogGoodsGradeTextView = 2131427645;
			
			// aapt resource value: 0x7f0b013e
			public const int OrderpositiondetailsLayoutDialogLumberTypeTextView = 2131427646;
			
			// aapt resource value: 0x7f0b013f
			public const int OrderpositiondetailsLayoutDialogNoteTableRow = 2131427647;
			
			// aapt resource value: 0x7f0b0140
			public const int OrderpositiondetailsLayoutDialogNoteTextView = 2131427648;
			
			// aapt resource value: 0x7f0b0141
			public const int OrderpositiondetailsLayoutDialogSizeGradeTextView = 2131427649;
			
			// aapt resource value: 0x7f0b0142
			public const int OrderpositiondetailsLayoutDialogWorkingAreaTextView = 2131427650;
			
			// aapt resource value: 0x7f0b0087
			public const int OrderPositionsListView = 2131427463;
			
			// aapt resource value: 0x7f0b001f
			public const int OrdererAbbreviationEditText = 2131427359;
			
			// aapt resource value: 0x7f0b001e
			public const int OrdererNameEditText = 2131427358;
			
			// aapt resource value: 0x7f0b0059
			public const int OrdererTextView = 2131427417;
			
			// aapt resource value: 0x7f0b0033
			public const int OrderersLinearLayout = 2131427379;
			
			// aapt resource value: 0x7f0b0143
			public const int pager_Main = 2131427651;
			
			// aapt resource value: 0x7f0b00b7
			public const int PreferencesMenuItem = 2131427511;
			
			// aapt resource value: 0x7f0b002e
			public const int PurposeEditText = 2131427374;
			
			// aapt resource value: 0x7f0b009a
			public const int PurposeFrameLayout = 2131427482;
			
			// aapt resource value: 0x7f0b009b
			public const int PurposeImageButton = 2131427483;
			
			// aapt resource value: 0x7f0b0144
			public const int purposeImageButton = 2131427652;
			
			// aapt resource value: 0x7f0b0145
			public const int purposeLabel = 2131427653;
			
			// aapt resource value: 0x7f0b0097
			public const int Ready = 2131427479;
			
			// aapt resource value: 0x7f0b0146
			public const int readyButton = 2131427654;
			
			// aapt resource value: 0x7f0b0147
			public const int RescuePointCoarseDistance = 2131427655;
			
			// aapt resource value: 0x7f0b0148
			public const int rescuePointCountyLabel = 2131427656;
			
			// aapt resource value: 0x7f0b0057
			public const int RescuePointCountyTextView = 2131427415;
			
			// aapt resource value: 0x7f0b0023
			public const int RescuePointDescriptionEditText = 2131427363;
			
			// aapt resource value: 0x7f0b009c
			public const int RescuePointFrameLayout = 2131427484;
			
			// aapt resource value: 0x7f0b0149
			public const int RescuePointGpsIcon = 2131427657;
			
			// aapt resource value: 0x7f0b014a
			public const int RescuePointID = 2131427658;
			
			// aapt resource value: 0x7f0b000e
			public const int RescuePointIdAndDescriptionTextView = 2131427342;
			
			// aapt resource value: 0x7f0b014b
			public const int rescuePointIdAndDescriptionTextView = 2131427659;
			
			// aapt resource value: 0x7f0b0022
			public const int RescuePointIdEditText = 2131427362;
			
			// aapt resource value: 0x7f0b009d
			public const int RescuePointImageButton = 2131427485;
			
			// aapt resource value: 0x7f0b014c
			public const int rescuePointImageButton = 2131427660;
			
			// aapt resource value: 0x7f0b005e
			public const int RescuePointImageView = 2131427422;
			
			// aapt resource value: 0x7f0b0025
			public const int RescuePointLatitudeEditText = 2131427365;
			
			// aapt resource value: 0x7f0b0014
			public const int RescuePointLocationTextView = 2131427348;
			
			// aapt resource value: 0x7f0b0024
			public const int RescuePointLongitudeEditText = 2131427364;
			
			// aapt resource value: 0x7f0b014d
			public const int rescuePointNumberLabel = 2131427661;
			
			// aapt resource value: 0x7f0b0058
			public const int RescuePointNumberTextView = 2131427416;
			
			// aapt resource value: 0x7f0b0013
			public const int RescuePointTextView = 2131427347;
			
			// aapt resource value: 0x7f0b003e
			public const int RescuePointsListView = 2131427390;
			
			// aapt resource value: 0x7f0b014e
			public const int retrieveorderpositions_button = 2131427662;
			
			// aapt resource value: 0x7f0b0093
			public const int SafetyInstructions = 2131427475;
			
			// aapt resource value: 0x7f0b007c
			public const int SafetyInstructionsButton = 2131427452;
			
			// aapt resource value: 0x7f0b014f
			public const int safetyInstructionsButton = 2131427663;
			
			// aapt resource value: 0x7f0b0150
			public const int SafetyInstructionsTextView = 2131427664;
			
			// aapt resource value: 0x7f0b001d
			public const int SaveButton = 2131427357;
			
			// aapt resource value: 0x7f0b0151
			public const int scanqr_button = 2131427665;
			
			// aapt resource value: 0x7f0b0080
			public const int ScmCalculatorButton = 2131427456;
			
			// aapt resource value: 0x7f0b0152
			public const int scmCalculatorButton = 2131427666;
			
			// aapt resource value: 0x7f0b0045
			public const int ScmTextView = 2131427397;
			
			// aapt resource value: 0x7f0b005b
			public const int SectionTextView = 2131427419;
			
			// aapt resource value: 0x7f0b0153
			public const int sectionTextView = 2131427667;
			
			// aapt resource value: 0x7f0b00a6
			public const int SelectFixValueButton = 2131427494;
			
			// aapt resource value: 0x7f0b000f
			public const int ShowMapImageButton = 2131427343;
			
			// aapt resource value: 0x7f0b0154
			public const int showMapImageButton = 2131427668;
			
			// aapt resource value: 0x7f0b0016
			public const int ShowNavigationDetailsButton = 2131427350;
			
			// aapt resource value: 0x7f0b0015
			public const int ShowNavigationDetailsFrame = 2131427349;
			
			// aapt resource value: 0x7f0b0010
			public const int ShowPilotImageButton = 2131427344;
			
			// aapt resource value: 0x7f0b0155
			public const int showPilotImageButton = 2131427669;
			
			// aapt resource value: 0x7f0b0081
			public const int ShowRescuePointsButton = 2131427457;
			
			// aapt resource value: 0x7f0b0156
			public const int showRescuePointsButton = 2131427670;
			
			// aapt resource value: 0x7f0b003b
			public const int ShowRescuePointsTextView = 2131427387;
			
			// aapt resource value: 0x7f0b0086
			public const int ShowRetrieveOptionsButton = 2131427462;
			
			// aapt resource value: 0x7f0b0157
			public const int sizeGradeLinearLayout = 2131427671;
			
			// aapt resource value: 0x7f0b004a
			public const int SizeGradeTextView = 2131427402;
			
			// aapt resource value: 0x7f0b003a
			public const int SizeGradesLinearLayout = 2131427386;
			
			// aapt resource value: 0x7f0b006f
			public const int SolidCubicMeterSumTextView = 2131427439;
			
			// aapt resource value: 0x7f0b004e
			public const int StateTextView = 2131427406;
			
			// aapt resource value: 0x7f0b0158
			public const int tblRowLumberOrderNumber = 2131427672;
			
			// aapt resource value: 0x7f0b0006
			public const int TenValue = 2131427334;
			
			// aapt resource value: 0x7f0b0008
			public const int TenthValue = 2131427336;
			
			// aapt resource value: 0x7f0b0159
			public const int textview_pilot_accuracy = 2131427673;
			
			// aapt resource value: 0x7f0b015a
			public const int textview_pilot_coordinates = 2131427674;
			
			// aapt resource value: 0x7f0b015b
			public const int textview_pilot_distance = 2131427675;
			
			// aapt resource value: 0x7f0b015c
			public const int textview_pilot_lastfix = 2131427676;
			
			// aapt resource value: 0x7f0b015d
			public const int textview_pilot_rp = 2131427677;
			
			// aapt resource value: 0x7f0b015e
			public const int TextViewAbout_LinkTextView = 2131427678;
			
			// aapt resource value: 0x7f0b015f
			public const int textViewLastUpdateTime = 2131427679;
			
			// aapt resource value: 0x7f0b0160
			public const int TextViewLicense_LicenseTextView = 2131427680;
			
			// aapt resource value: 0x7f0b0161
			public const int TextViewNavigationDetails_BearingTextView = 2131427681;
			
			// aapt resource value: 0x7f0b0162
			public const int TextViewNavigationDetails_DeclinationTextView = 2131427682;
			
			// aapt resource value: 0x7f0b0163
			public const int TextViewNavigationDetails_HeightTextView = 2131427683;
			
			// aapt resource value: 0x7f0b0164
			public const int TextViewNavigationDetails_LocationTextView = 2131427684;
			
			// aapt resource value: 0x7f0b002c
			public const int ToleranceEditText = 2131427372;
			
			// aapt resource value: 0x7f0b00aa
			public const int ToleranceTextView = 2131427498;
			
			// aapt resource value: 0x7f0b004b
			public const int TreeGroupImageView = 2131427403;
			
			// aapt resource value: 0x7f0b002b
			public const int TreetopEditText = 2131427371;
			
			// aapt resource value: 0x7f0b00a8
			public const int TreetopTextView = 2131427496;
			
			// aapt resource value: 0x7f0b0165
			public const int tvLumberBuyer = 2131427685;
			
			// aapt resource value: 0x7f0b0166
			public const int tvLumberGoodGrade = 2131427686;
			
			// aapt resource value: 0x7f0b0167
			public const int tvLumberLumber = 2131427687;
			
			// aapt resource value: 0x7f0b0168
			public const int tvLumberOrderNumber = 2131427688;
			
			// aapt resource value: 0x7f0b0169
			public const int tvLumberQuantity = 2131427689;
			
			// aapt resource value: 0x7f0b016a
			public const int tvLumberSize = 2131427690;
			
			// aapt resource value: 0x7f0b006c
			public const int UserImageView = 2131427436;
			
			// aapt resource value: 0x7f0b006d
			public const int UserTextView = 2131427437;
			
			// aapt resource value: 0x7f0b0071
			public const int VersionCodeTextView = 2131427441;
			
			// aapt resource value: 0x7f0b016b
			public const int versionTextView = 2131427691;
			
			// aapt resource value: 0x7f0b008a
			public const int ViaEmailButton = 2131427466;
			
			// aapt resource value: 0x7f0b0089
			public const int ViaScanButton = 2131427465;
			
			// aapt resource value: 0x7f0b0075
			public const int ViewPagerIndicatorInfoTextView = 2131427445;
			
			// aapt resource value: 0x7f0b016c
			public const int webview_Map = 2131427692;
			
			// aapt resource value: 0x7f0b003f
			public const int WoodCutWizard = 2131427391;
			
			// aapt resource value: 0x7f0b0020
			public const int WorkingAreaForestDistrictEditText = 2131427360;
			
			// aapt resource value: 0x7f0b000a
			public const int WorkingAreaFrag = 2131427338;
			
			// aapt resource value: 0x7f0b016d
			public const int WorkingAreaFragment = 2131427693;
			
			// aapt resource value: 0x7f0b016e
			public const int workingAreaFragment = 2131427694;
			
			// aapt resource value: 0x7f0b016f
			public const int WorkingAreaListItemForestDistrict = 2131427695;
			
			// aapt resource value: 0x7f0b0170
			public const int WorkingAreaListItemSection = 2131427696;
			
			// aapt resource value: 0x7f0b0021
			public const int WorkingAreaSectionEditText = 2131427361;
			
			// aapt resource value: 0x7f0b007a
			public const int ZhebrakovInfoTextView = 2131427450;
			
			// aapt resource value: 0x7f0b0076
			public const int ZxingMonoDroidInfoTextView = 2131427446;
			
			// aapt resource value: 0x7f0b0000
			public const int horizontal = 2131427328;
			
			// aapt resource value: 0x7f0b001b
			public const int indicator = 2131427355;
			
			// aapt resource value: 0x7f0b0002
			public const int none = 2131427330;
			
			// aapt resource value: 0x7f0b001c
			public const int pager = 2131427356;
			
			// aapt resource value: 0x7f0b0003
			public const int triangle = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public const int underline = 2131427332;
			
			// aapt resource value: 0x7f0b0001
			public const int vertical = 2131427329;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			// aapt resource value: 0x7f080005
			public const int default_circle_indicator_orientation = 2131230725;
			
			// aapt resource value: 0x7f080006
			public const int default_title_indicator_footer_indicator_style = 2131230726;
			
			// aapt resource value: 0x7f080000
			public const int prefs_pop3_port_default_value = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int prefs_pop3_receive_timeout_default_value = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int prefs_pop3_send_timeout_default_value = 2131230722;
			
			// aapt resource value: 0x7f080003
			public const int prefs_smtp_port_default_value = 2131230723;
			
			// aapt resource value: 0x7f080004
			public const int prefs_smtp_timeout_default_value = 2131230724;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f030000
			public const int _Decorator_NumberInput221 = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int Activity_CutPiecesAdd = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int Activity_CutPiecesModifyDelete = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int Activity_DetailedRescuePointInfo = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int Activity_EmergencyMap = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int Activity_EmergencyPilot = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int Activity_Main = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int Activity_OrderPositionEdit = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int Activity_ScmCalculator = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int Activity_ShowRescuePoints = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int Activity_WoodCutWizard = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int Adapter_CutPieceAddChildItem = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int Adapter_CutPieceAddGroupItem = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int Adapter_CutPieceModifyDeleteItem = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int Adapter_FixValueSelectionItem = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int Adapter_OrderPositionEditItem = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int Adapter_RescuePointSelectionItem = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int Adapter_WorkingAreaSelectionItem = 2130903057;
			
			// aapt resource value: 0x7f03002c
			public const int currentuser = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int cutpiece_addmodifydelete_header = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int CutPieceModifyDeleteItemView = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int CutPiecesAdd = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int CutPiecesModifyDelete = 2130903088;
			
			// aapt resource value: 0x7f030012
			public const int Decorator_DigitsInput0123 = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int Decorator_DigitsInput0123456789 = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int Decorator_DigitsInput05 = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int Decorator_DigitsInput123456789 = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int Decorator_NumberInput1 = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int Decorator_NumberInput122 = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int Decorator_NumberInput22 = 2130903064;
			
			// aapt resource value: 0x7f030031
			public const int DetailedRescuePointInfo = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int dialog_showpurpose = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int DialogAbbreviations = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int DialogFixValueSelection = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int DialogLicense = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int DialogNavigationDetails = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int emergency_contact = 2130903095;
			
			// aapt resource value: 0x7f030038
			public const int FilterHelperDigits0123456789DecoratorViewGroup = 2130903096;
			
			// aapt resource value: 0x7f030039
			public const int FilterHelperDigits0123DecoratorViewGroup = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public const int FilterHelperDigits05DecoratorViewGroup = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public const int FilterHelperDigits123456789DecoratorViewGroup = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public const int FixValueSelectionItemView = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public const int fragment_cut_mainmenu = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public const int fragment_step_wood_cut_location = 2130903102;
			
			// aapt resource value: 0x7f03003f
			public const int fragment_woodcutprocess_footer = 2130903103;
			
			// aapt resource value: 0x7f030040
			public const int fragment_woodcutprocess_header = 2130903104;
			
			// aapt resource value: 0x7f030041
			public const int fragment_workingarea = 2130903105;
			
			// aapt resource value: 0x7f030042
			public const int FrgmWizardWoodCut = 2130903106;
			
			// aapt resource value: 0x7f030043
			public const int HLmbrBuyer = 2130903107;
			
			// aapt resource value: 0x7f030044
			public const int HLmbrWithCount = 2130903108;
			
			// aapt resource value: 0x7f030045
			public const int infoabout = 2130903109;
			
			// aapt resource value: 0x7f030046
			public const int layout_activity_main = 2130903110;
			
			// aapt resource value: 0x7f030047
			public const int layout_fragment_map = 2130903111;
			
			// aapt resource value: 0x7f030048
			public const int layout_fragment_pilot = 2130903112;
			
			// aapt resource value: 0x7f030049
			public const int listview_selectionitem_workingareaselection = 2130903113;
			
			// aapt resource value: 0x7f03004a
			public const int main_manage = 2130903114;
			
			// aapt resource value: 0x7f03004b
			public const int main_manage_selectoption = 2130903115;
			
			// aapt resource value: 0x7f03004c
			public const int number_decorator_0to39_9step0_1 = 2130903116;
			
			// aapt resource value: 0x7f03004d
			public const int number_decorator_0to99step1 = 2130903117;
			
			// aapt resource value: 0x7f03004e
			public const int number_decorator_1to9step1 = 2130903118;
			
			// aapt resource value: 0x7f03004f
			public const int orderpositiondetails_layout_dialog = 2130903119;
			
			// aapt resource value: 0x7f030050
			public const int OrderPositionEditLayout = 2130903120;
			
			// aapt resource value: 0x7f030051
			public const int OrderPositionEditListItem = 2130903121;
			
			// aapt resource value: 0x7f030052
			public const int RescuePointListItem = 2130903122;
			
			// aapt resource value: 0x7f030053
			public const int safetyinstructions_layout_dialog = 2130903123;
			
			// aapt resource value: 0x7f030054
			public const int ScmCalculator = 2130903124;
			
			// aapt resource value: 0x7f030055
			public const int ShowRescuePoints = 2130903125;
			
			// aapt resource value: 0x7f030019
			public const int View_Abbreviations = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int View_Contact = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int View_CurrentUser = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int View_CutPieceAddModifyDeleteHeader = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int View_FixValueSelection = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int View_InfoAbout = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int View_License = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int View_Main_Cut = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int View_Main_Manage = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int View_Main_Manage_Receive_Data = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int View_NavigationDetails = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int View_OrderPositionDetails = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int View_ScollableTextView = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int View_WoodCutProcessFooter = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int View_WoodCutProcessHeader = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int View_WoodCutStepGoodsGrades = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int View_WoodCutStepLocation = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int View_WoodCutStepMeasures = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int vpi__tab = 2130903083;
			
			// aapt resource value: 0x7f030056
			public const int wizard_fragment_goods_grade = 2130903126;
			
			// aapt resource value: 0x7f030057
			public const int wizard_fragment_measures = 2130903127;
			
			// aapt resource value: 0x7f030058
			public const int WorkingAreaSelectionListItem = 2130903128;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Menu {
			
			// aapt resource value: 0x7f0d0004
			public const int context_cutPiecesAdd = 2131558404;
			
			// aapt resource value: 0x7f0d0005
			public const int context_cutPiecesModifyDelete = 2131558405;
			
			// aapt resource value: 0x7f0d0000
			public const int context_menu_cut_piece = 2131558400;
			
			// aapt resource value: 0x7f0d0001
			public const int context_menu_order_position = 2131558401;
			
			// aapt resource value: 0x7f0d0002
			public const int context_menu_order_position_manage = 2131558402;
			
			// aapt resource value: 0x7f0d0006
			public const int main_manage_context = 2131558406;
			
			// aapt resource value: 0x7f0d0007
			public const int menu_main = 2131558407;
			
			// aapt resource value: 0x7f0d0003
			public const int options_menu_main = 2131558403;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f09013f
			public const int AbbreviationsDialog_Title = 2131296575;
			
			// aapt resource value: 0x7f090140
			public const int action_cancel = 2131296576;
			
			// aapt resource value: 0x7f090141
			public const int action_ok = 2131296577;
			
			// aapt resource value: 0x7f090142
			public const int ActivatingGps = 2131296578;
			
			// aapt resource value: 0x7f090059
			public const int ALL = 2131296345;
			
			// aapt resource value: 0x7f0900a5
			public const int Abbreviation = 2131296421;
			
			// aapt resource value: 0x7f0900a4
			public const int Abbreviation_Short = 2131296420;
			
			// aapt resource value: 0x7f0900a6
			public const int Abbreviations = 2131296422;
			
			// aapt resource value: 0x7f09005a
			public const int Accept = 2131296346;
			
			// aapt resource value: 0x7f090121
			public const int Accuracy = 2131296545;
			
			// aapt resource value: 0x7f09000a
			public const int ActiproInfo = 2131296266;
			
			// aapt resource value: 0x7f09005b
			public const int Add = 2131296347;
			
			// aapt resource value: 0x7f09000b
			public const int AhaSoftInfo = 2131296267;
			
			// aapt resource value: 0x7f090143
			public const int all = 2131296579;
			
			// aapt resource value: 0x7f090144
			public const int allinputswillbelost = 2131296580;
			
			// aapt resource value: 0x7f0900c9
			public const int Amount = 2131296457;
			
			// aapt resource value: 0x7f090145
			public const int amount_length_diameter = 2131296581;
			
			// aapt resource value: 0x7f090136
			public const int Amount_Length_Diameter_Format = 2131296566;
			
			// aapt resource value: 0x7f0900f9
			public const int Amount_Length_Diameter_Short = 2131296505;
			
			// aapt resource value: 0x7f0900ca
			public const int Amount_Short = 2131296458;
			
			// aapt resource value: 0x7f090137
			public const int Amount_Title_Format = 2131296567;
			
			// aapt resource value: 0x7f090002
			public const int ApplicationCopyright = 2131296258;
			
			// aapt resource value: 0x7f090001
			public const int ApplicationDescription = 2131296257;
			
			// aapt resource value: 0x7f090000
			public const int ApplicationName = 2131296256;
			
			// aapt resource value: 0x7f090146
			public const int applicationname = 2131296582;
			
			// aapt resource value: 0x7f090147
			public const int AppNeedsSensorOrientation = 2131296583;
			
			// aapt resource value: 0x7f0901df
			public const int ApproxXMeters = 2131296735;
			
			// aapt resource value: 0x7f090148
			public const int AreYouSure = 2131296584;
			
			// aapt resource value: 0x7f090149
			public const int areyousure = 2131296585;
			
			// aapt resource value: 0x7f09005c
			public const int Attention = 2131296348;
			
			// aapt resource value: 0x7f09014a
			public const int back_button_hint = 2131296586;
			
			// aapt resource value: 0x7f090123
			public const int Bearing = 2131296547;
			
			// aapt resource value: 0x7f09014b
			public const int BrokenOrdersDetected = 2131296587;
			
			// aapt resource value: 0x7f0900ea
			public const int Buyer = 2131296490;
			
			// aapt resource value: 0x7f0900ec
			public const int BuyerInfo = 2131296492;
			
			// aapt resource value: 0x7f0900eb
			public const int Buyer_Short = 2131296491;
			
			// aapt resource value: 0x7f09010c
			public const int Buyers = 2131296524;
			
			// aapt resource value: 0x7f09014c
			public const int call_failure = 2131296588;
			
			// aapt resource value: 0x7f09005d
			public const int Cancel = 2131296349;
			
			// aapt resource value: 0x7f09014d
			public const int cancel = 2131296589;
			
			// aapt resource value: 0x7f09005e
			public const int Close = 2131296350;
			
			// aapt resource value: 0x7f09014e
			public const int close = 2131296590;
			
			// aapt resource value: 0x7f090126
			public const int CommaSeparator = 2131296550;
			
			// aapt resource value: 0x7f09014f
			public const int Common_No = 2131296591;
			
			// aapt resource value: 0x7f090150
			public const int Common_Warning = 2131296592;
			
			// aapt resource value: 0x7f090151
			public const int Common_Yes = 2131296593;
			
			// aapt resource value: 0x7f09011a
			public const int Compass = 2131296538;
			
			// aapt resource value: 0x7f09011e
			public const int CompassGeographicDescription = 2131296542;
			
			// aapt resource value: 0x7f09011d
			public const int CompassMagneticDescription = 2131296541;
			
			// aapt resource value: 0x7f09011f
			public const int CompassReferenceDescription = 2131296543;
			
			// aapt resource value: 0x7f090108
			public const int ComputeScm = 2131296520;
			
			// aapt resource value: 0x7f0900fe
			public const int Contact = 2131296510;
			
			// aapt resource value: 0x7f0900e1
			public const int CutPiece = 2131296481;
			
			// aapt resource value: 0x7f0900a9
			public const int CutPieceAdd = 2131296425;
			
			// aapt resource value: 0x7f090152
			public const int CutPieceAdd_Saved = 2131296594;
			
			// aapt resource value: 0x7f0900be
			public const int CutPieceAdded = 2131296446;
			
			// aapt resource value: 0x7f0900c0
			public const int CutPieceDeleted = 2131296448;
			
			// aapt resource value: 0x7f0900bf
			public const int CutPieceModified = 2131296447;
			
			// aapt resource value: 0x7f0900ab
			public const int CutPieceModifyDelete = 2131296427;
			
			// aapt resource value: 0x7f090153
			public const int CutPieceModifyDelete_Deleted = 2131296595;
			
			// aapt resource value: 0x7f090154
			public const int CutPieceModifyDelete_Saved = 2131296596;
			
			// aapt resource value: 0x7f0900aa
			public const int CutPiecesAdd = 2131296426;
			
			// aapt resource value: 0x7f0900ac
			public const int CutPiecesModifyDelete = 2131296428;
			
			// aapt resource value: 0x7f090155
			public const int CysalixDirDoesNotExist = 2131296597;
			
			// aapt resource value: 0x7f090156
			public const int CysalixIsNotDirectory = 2131296598;
			
			// aapt resource value: 0x7f090157
			public const int datetime_prefix_today = 2131296599;
			
			// aapt resource value: 0x7f090158
			public const int datetime_prefix_yesterday = 2131296600;
			
			// aapt resource value: 0x7f090159
			public const int DeactivatingGps = 2131296601;
			
			// aapt resource value: 0x7f090122
			public const int Declination = 2131296546;
			
			// aapt resource value: 0x7f09005f
			public const int Decline = 2131296351;
			
			// aapt resource value: 0x7f09015a
			public const int default_safety_instructions = 2131296602;
			
			// aapt resource value: 0x7f090060
			public const int Delete = 2131296352;
			
			// aapt resource value: 0x7f09015b
			public const int delete = 2131296603;
			
			// aapt resource value: 0x7f090107
			public const int Description = 2131296519;
			
			// aapt resource value: 0x7f090115
			public const int Details = 2131296533;
			
			// aapt resource value: 0x7f09015c
			public const int dialog_cancel = 2131296604;
			
			// aapt resource value: 0x7f09015d
			public const int dialog_no = 2131296605;
			
			// aapt resource value: 0x7f09015e
			public const int dialog_selectworkarea_title = 2131296606;
			
			// aapt resource value: 0x7f09015f
			public const int dialog_title_error = 2131296607;
			
			// aapt resource value: 0x7f090160
			public const int dialog_title_info = 2131296608;
			
			// aapt resource value: 0x7f090161
			public const int dialog_title_purpose = 2131296609;
			
			// aapt resource value: 0x7f090162
			public const int dialog_value_centimeter = 2131296610;
			
			// aapt resource value: 0x7f090163
			public const int dialog_value_length = 2131296611;
			
			// aapt resource value: 0x7f090164
			public const int dialog_yes = 2131296612;
			
			// aapt resource value: 0x7f0900d1
			public const int Diameter = 2131296465;
			
			// aapt resource value: 0x7f0900d2
			public const int Diameter_Short = 2131296466;
			
			// aapt resource value: 0x7f090139
			public const int Diameter_Title_Format = 2131296569;
			
			// aapt resource value: 0x7f090165
			public const int DisableGPSTesting = 2131296613;
			
			// aapt resource value: 0x7f090166
			public const int DisclaimerForGps = 2131296614;
			
			// aapt resource value: 0x7f0900b4
			public const int DistanceEvaluationStarted = 2131296436;
			
			// aapt resource value: 0x7f0900b5
			public const int DistanceEvaluationStopped = 2131296437;
			
			// aapt resource value: 0x7f090167
			public const int dotted_eicrclesep = 2131296615;
			
			// aapt resource value: 0x7f090168
			public const int emailretrieve_error_parseerror = 2131296616;
			
			// aapt resource value: 0x7f090169
			public const int emailretrieve_error_settings = 2131296617;
			
			// aapt resource value: 0x7f09016a
			public const int emailretrieve_noitems = 2131296618;
			
			// aapt resource value: 0x7f09016b
			public const int EmailsDownloadingAndParsing = 2131296619;
			
			// aapt resource value: 0x7f0900ff
			public const int Emergency = 2131296511;
			
			// aapt resource value: 0x7f09016c
			public const int EnableGPSTesting = 2131296620;
			
			// aapt resource value: 0x7f0900c6
			public const int EnduranceGuideline = 2131296454;
			
			// aapt resource value: 0x7f0900c7
			public const int EnduranceGuideline_Short = 2131296455;
			
			// aapt resource value: 0x7f090061
			public const int Error = 2131296353;
			
			// aapt resource value: 0x7f09016d
			public const int error = 2131296621;
			
			// aapt resource value: 0x7f09016e
			public const int error_cameraisnotinitialized = 2131296622;
			
			// aapt resource value: 0x7f09016f
			public const int exception_orderpositiondeserializing = 2131296623;
			
			// aapt resource value: 0x7f0900a8
			public const int ExitApplication = 2131296424;
			
			// aapt resource value: 0x7f090170
			public const int ExitDialog = 2131296624;
			
			// aapt resource value: 0x7f09000c
			public const int FatCowInfo = 2131296268;
			
			// aapt resource value: 0x7f090171
			public const int fetched = 2131296625;
			
			// aapt resource value: 0x7f0900cf
			public const int Fetched_Short = 2131296463;
			
			// aapt resource value: 0x7f090172
			public const int FindingEmails = 2131296626;
			
			// aapt resource value: 0x7f0900d3
			public const int FixLengths = 2131296467;
			
			// aapt resource value: 0x7f090173
			public const int FixSelectionDialog_Title = 2131296627;
			
			// aapt resource value: 0x7f090174
			public const int FixValueMeter = 2131296628;
			
			// aapt resource value: 0x7f09012b
			public const int FloatDegree_Format = 2131296555;
			
			// aapt resource value: 0x7f090131
			public const int FloatMeter_Format = 2131296561;
			
			// aapt resource value: 0x7f0900e6
			public const int ForestDistrict = 2131296486;
			
			// aapt resource value: 0x7f0900e7
			public const int ForestDistrict_Short = 2131296487;
			
			// aapt resource value: 0x7f090175
			public const int forestousageinfo = 2131296629;
			
			// aapt resource value: 0x7f090176
			public const int fragment_workingarea_unknown = 2131296630;
			
			// aapt resource value: 0x7f090110
			public const int From = 2131296528;
			
			// aapt resource value: 0x7f09011c
			public const int GeoN = 2131296540;
			
			// aapt resource value: 0x7f090177
			public const int goodgrade_sizegrade_from = 2131296631;
			
			// aapt resource value: 0x7f0900f1
			public const int GoodsGrade_Short = 2131296497;
			
			// aapt resource value: 0x7f0900f0
			public const int GoodsGrade_SingularPlural = 2131296496;
			
			// aapt resource value: 0x7f0900fa
			public const int GoodsGrade_SizeGrade_Short = 2131296506;
			
			// aapt resource value: 0x7f0900f2
			public const int GoodsGrades = 2131296498;
			
			// aapt resource value: 0x7f0900fc
			public const int Gps = 2131296508;
			
			// aapt resource value: 0x7f090178
			public const int gps_disabled_on_gui = 2131296632;
			
			// aapt resource value: 0x7f090112
			public const int GpsFix = 2131296530;
			
			// aapt resource value: 0x7f090179
			public const int GpsFixObtained = 2131296633;
			
			// aapt resource value: 0x7f09017a
			public const int GpsHasFirstFix = 2131296634;
			
			// aapt resource value: 0x7f09017b
			public const int GpsHasToBeActivated = 2131296635;
			
			// aapt resource value: 0x7f09017c
			public const int headline_error = 2131296636;
			
			// aapt resource value: 0x7f090124
			public const int Height = 2131296548;
			
			// aapt resource value: 0x7f09017d
			public const int Hint = 2131296637;
			
			// aapt resource value: 0x7f090106
			public const int Id = 2131296518;
			
			// aapt resource value: 0x7f09017e
			public const int Idents = 2131296638;
			
			// aapt resource value: 0x7f090062
			public const int IncludeData = 2131296354;
			
			// aapt resource value: 0x7f090063
			public const int Info = 2131296355;
			
			// aapt resource value: 0x7f09017f
			public const int info_about_title = 2131296639;
			
			// aapt resource value: 0x7f0900c2
			public const int InfoModeOff = 2131296450;
			
			// aapt resource value: 0x7f0900c1
			public const int InfoModeOn = 2131296449;
			
			// aapt resource value: 0x7f090180
			public const int input_screen_length = 2131296640;
			
			// aapt resource value: 0x7f090181
			public const int input_screen_lumber_buyer = 2131296641;
			
			// aapt resource value: 0x7f090182
			public const int input_screen_min_max = 2131296642;
			
			// aapt resource value: 0x7f090183
			public const int input_screen_treetop = 2131296643;
			
			// aapt resource value: 0x7f090134
			public const int IntCentimeter_Format = 2131296564;
			
			// aapt resource value: 0x7f090132
			public const int IntMeter_Format = 2131296562;
			
			// aapt resource value: 0x7f090184
			public const int ItemAsString_AbbreviationAndBuyer = 2131296644;
			
			// aapt resource value: 0x7f090185
			public const int ItemAsString_Fix = 2131296645;
			
			// aapt resource value: 0x7f090114
			public const int LastGpsUpdate = 2131296532;
			
			// aapt resource value: 0x7f090129
			public const int LastGpsUpdate_Format = 2131296553;
			
			// aapt resource value: 0x7f090135
			public const int LatLong_Format = 2131296565;
			
			// aapt resource value: 0x7f090105
			public const int Latitude = 2131296517;
			
			// aapt resource value: 0x7f0900cb
			public const int Length = 2131296459;
			
			// aapt resource value: 0x7f0900cc
			public const int Length_Short = 2131296460;
			
			// aapt resource value: 0x7f090138
			public const int Length_Title_Format = 2131296568;
			
			// aapt resource value: 0x7f0900cd
			public const int Lengths_From = 2131296461;
			
			// aapt resource value: 0x7f0900ce
			public const int Lengths_To = 2131296462;
			
			// aapt resource value: 0x7f090064
			public const int License = 2131296356;
			
			// aapt resource value: 0x7f090186
			public const int LicenseDialog_Title = 2131296646;
			
			// aapt resource value: 0x7f090125
			public const int LinearDistance = 2131296549;
			
			// aapt resource value: 0x7f0900fd
			public const int Location = 2131296509;
			
			// aapt resource value: 0x7f090113
			public const int LocationFound = 2131296531;
			
			// aapt resource value: 0x7f090104
			public const int Longitide = 2131296516;
			
			// aapt resource value: 0x7f090065
			public const int Loop = 2131296357;
			
			// aapt resource value: 0x7f0900ed
			public const int Lumber = 2131296493;
			
			// aapt resource value: 0x7f09013a
			public const int Lumber_Buyer_Format = 2131296570;
			
			// aapt resource value: 0x7f09013b
			public const int Lumber_Buyer_Number_GoodsGrade_Format = 2131296571;
			
			// aapt resource value: 0x7f0900ef
			public const int Lumber_Buyer_Short = 2131296495;
			
			// aapt resource value: 0x7f0900ee
			public const int Lumber_Short = 2131296494;
			
			// aapt resource value: 0x7f09010d
			public const int Lumbers = 2131296525;
			
			// aapt resource value: 0x7f09011b
			public const int MagN = 2131296539;
			
			// aapt resource value: 0x7f090187
			public const int Magnetic = 2131296647;
			
			// aapt resource value: 0x7f090188
			public const int main_cutpiece_delete_message = 2131296648;
			
			// aapt resource value: 0x7f090189
			public const int main_manage_add_success = 2131296649;
			
			// aapt resource value: 0x7f09018a
			public const int main_manage_context_title = 2131296650;
			
			// aapt resource value: 0x7f09018b
			public const int main_manage_delete_success = 2131296651;
			
			// aapt resource value: 0x7f09018c
			public const int main_manage_duplicate_success = 2131296652;
			
			// aapt resource value: 0x7f09018d
			public const int main_manage_modify_success = 2131296653;
			
			// aapt resource value: 0x7f09018e
			public const int main_retrieve = 2131296654;
			
			// aapt resource value: 0x7f090066
			public const int MainMenu = 2131296358;
			
			// aapt resource value: 0x7f090067
			public const int Manual = 2131296359;
			
			// aapt resource value: 0x7f090068
			public const int Manuelly = 2131296360;
			
			// aapt resource value: 0x7f090119
			public const int Map = 2131296537;
			
			// aapt resource value: 0x7f0900fb
			public const int Measures = 2131296507;
			
			// aapt resource value: 0x7f09018f
			public const int media_checking = 2131296655;
			
			// aapt resource value: 0x7f090190
			public const int media_mounted = 2131296656;
			
			// aapt resource value: 0x7f090191
			public const int media_no_fs = 2131296657;
			
			// aapt resource value: 0x7f090192
			public const int media_not_available = 2131296658;
			
			// aapt resource value: 0x7f090193
			public const int media_readonly = 2131296659;
			
			// aapt resource value: 0x7f090194
			public const int media_removed = 2131296660;
			
			// aapt resource value: 0x7f090195
			public const int media_shared = 2131296661;
			
			// aapt resource value: 0x7f090196
			public const int media_undefined = 2131296662;
			
			// aapt resource value: 0x7f090197
			public const int media_unknown = 2131296663;
			
			// aapt resource value: 0x7f090198
			public const int media_unmounted = 2131296664;
			
			// aapt resource value: 0x7f09007e
			public const int MediaBadRemoval = 2131296382;
			
			// aapt resource value: 0x7f09007d
			public const int MediaChecking = 2131296381;
			
			// aapt resource value: 0x7f090076
			public const int MediaMounted = 2131296374;
			
			// aapt resource value: 0x7f090077
			public const int MediaMountedReadOnly = 2131296375;
			
			// aapt resource value: 0x7f09007a
			public const int MediaNofs = 2131296378;
			
			// aapt resource value: 0x7f090078
			public const int MediaRemoved = 2131296376;
			
			// aapt resource value: 0x7f09007b
			public const int MediaShared = 2131296379;
			
			// aapt resource value: 0x7f09007c
			public const int MediaUnmountable = 2131296380;
			
			// aapt resource value: 0x7f090079
			public const int MediaUnmounted = 2131296377;
			
			// aapt resource value: 0x7f090199
			public const int message_notext = 2131296665;
			
			// aapt resource value: 0x7f09019a
			public const int meter = 2131296666;
			
			// aapt resource value: 0x7f09019b
			public const int MeterValue = 2131296667;
			
			// aapt resource value: 0x7f0900d6
			public const int MinMax = 2131296470;
			
			// aapt resource value: 0x7f090133
			public const int MinMaxMeter_Format = 2131296563;
			
			// aapt resource value: 0x7f090069
			public const int Modify = 2131296361;
			
			// aapt resource value: 0x7f090100
			public const int Name = 2131296512;
			
			// aapt resource value: 0x7f090116
			public const int Navigation = 2131296534;
			
			// aapt resource value: 0x7f09019c
			public const int NavigationDetailsDialog_DeclinationTextView = 2131296668;
			
			// aapt resource value: 0x7f09019d
			public const int NavigationDetailsDialog_HeightTextView = 2131296669;
			
			// aapt resource value: 0x7f09019e
			public const int NavigationDetailsDialog_LocationTextView = 2131296670;
			
			// aapt resource value: 0x7f09019f
			public const int NavigationDetailsDialog_Title = 2131296671;
			
			// aapt resource value: 0x7f0900b8
			public const int NavigationStarted = 2131296440;
			
			// aapt resource value: 0x7f0900b9
			public const int NavigationStopped = 2131296441;
			
			// aapt resource value: 0x7f0901a0
			public const int NetworkHasToBeConnected = 2131296672;
			
			// aapt resource value: 0x7f09006a
			public const int No = 2131296362;
			
			// aapt resource value: 0x7f0901a1
			public const int no = 2131296673;
			
			// aapt resource value: 0x7f0900af
			public const int NoCompassFound = 2131296431;
			
			// aapt resource value: 0x7f0900b0
			public const int NoInternetFound = 2131296432;
			
			// aapt resource value: 0x7f0901a2
			public const int NoOrdersArePresent = 2131296674;
			
			// aapt resource value: 0x7f0901a3
			public const int North = 2131296675;
			
			// aapt resource value: 0x7f0900d9
			public const int Note = 2131296473;
			
			// aapt resource value: 0x7f0900f3
			public const int Number = 2131296499;
			
			// aapt resource value: 0x7f0900f5
			public const int Number_Explanation = 2131296501;
			
			// aapt resource value: 0x7f0900f4
			public const int Number_Short = 2131296500;
			
			// aapt resource value: 0x7f0901a4
			public const int NumberInputDialog_Title = 2131296676;
			
			// aapt resource value: 0x7f0901a5
			public const int NumberOfSelectedInputs = 2131296677;
			
			// aapt resource value: 0x7f09006b
			public const int Ok = 2131296363;
			
			// aapt resource value: 0x7f0901a6
			public const int OK = 2131296678;
			
			// aapt resource value: 0x7f0901a7
			public const int ok = 2131296679;
			
			// aapt resource value: 0x7f090005
			public const int OpenLayersInfo = 2131296261;
			
			// aapt resource value: 0x7f090006
			public const int OpenPopInfo = 2131296262;
			
			// aapt resource value: 0x7f0900c3
			public const int OrderNumber = 2131296451;
			
			// aapt resource value: 0x7f0900c4
			public const int OrderNumber_Short = 2131296452;
			
			// aapt resource value: 0x7f0900c5
			public const int OrderNumbers = 2131296453;
			
			// aapt resource value: 0x7f0900e0
			public const int OrderPosition = 2131296480;
			
			// aapt resource value: 0x7f0900ba
			public const int OrderPositionAdded = 2131296442;
			
			// aapt resource value: 0x7f0900bb
			public const int OrderPositionCopied = 2131296443;
			
			// aapt resource value: 0x7f0900bc
			public const int OrderPositionDeleted = 2131296444;
			
			// aapt resource value: 0x7f0900bd
			public const int OrderPositionModified = 2131296445;
			
			// aapt resource value: 0x7f090109
			public const int Orderer = 2131296521;
			
			// aapt resource value: 0x7f09010a
			public const int Orderer_Short = 2131296522;
			
			// aapt resource value: 0x7f09010b
			public const int Orderers = 2131296523;
			
			// aapt resource value: 0x7f090117
			public const int Pilot = 2131296535;
			
			// aapt resource value: 0x7f090118
			public const int PilotDescription = 2131296536;
			
			// aapt resource value: 0x7f0900b1
			public const int PleaseActivateGpsFirst = 2131296433;
			
			// aapt resource value: 0x7f090120
			public const int Position = 2131296544;
			
			// aapt resource value: 0x7f0901a8
			public const int PositioningIsActivated = 2131296680;
			
			// aapt resource value: 0x7f0901a9
			public const int PositioningIsDeactivated = 2131296681;
			
			// aapt resource value: 0x7f0901aa
			public const int Preferences_CategoryCutPieceGpsKey = 2131296682;
			
			// aapt resource value: 0x7f0901ab
			public const int Preferences_CategoryDeviceInfoKey = 2131296683;
			
			// aapt resource value: 0x7f0901ac
			public const int Preferences_CutPiece_Gps_AutoLocate = 2131296684;
			
			// aapt resource value: 0x7f0901ad
			public const int Preferences_CutPiece_Gps_Enabled = 2131296685;
			
			// aapt resource value: 0x7f0901ae
			public const int Preferences_CutPiece_Gps_UpdatePeriod = 2131296686;
			
			// aapt resource value: 0x7f0901af
			public const int Preferences_DeviceInfo_AmountOfFilesOnSdCard = 2131296687;
			
			// aapt resource value: 0x7f0901b0
			public const int Preferences_DeviceInfo_PathToSdCard = 2131296688;
			
			// aapt resource value: 0x7f0901e0
			public const int prefs_cut_piece_gps_update_period_title = 2131296736;
			
			// aapt resource value: 0x7f0901b1
			public const int progressDialogTitle_GetEmails = 2131296689;
			
			// aapt resource value: 0x7f0900c8
			public const int Purpose = 2131296456;
			
			// aapt resource value: 0x7f09006c
			public const int Question = 2131296364;
			
			// aapt resource value: 0x7f090080
			public const int Question_CancelEditingOrderPosition = 2131296384;
			
			// aapt resource value: 0x7f090081
			public const int Question_CancelWoodCutProcess = 2131296385;
			
			// aapt resource value: 0x7f090084
			public const int Question_ReallyDeleteCutPiece = 2131296388;
			
			// aapt resource value: 0x7f090082
			public const int Question_ReallyDeleteLocation = 2131296386;
			
			// aapt resource value: 0x7f090083
			public const int Question_ReallyDeleteOrderPosition = 2131296387;
			
			// aapt resource value: 0x7f090085
			public const int Question_ReallyExitApplication = 2131296389;
			
			// aapt resource value: 0x7f090086
			public const int Question_WhatToDo = 2131296390;
			
			// aapt resource value: 0x7f0901b2
			public const int Remote = 2131296690;
			
			// aapt resource value: 0x7f090101
			public const int RescuePoint = 2131296513;
			
			// aapt resource value: 0x7f090103
			public const int RescuePoint_Short = 2131296515;
			
			// aapt resource value: 0x7f090102
			public const int RescuePoints = 2131296514;
			
			// aapt resource value: 0x7f0900a7
			public const int SafetyInstructions = 2131296423;
			
			// aapt resource value: 0x7f0900ad
			public const int ScmCalculator = 2131296429;
			
			// aapt resource value: 0x7f09012e
			public const int ScmOfInputsHeader_Format = 2131296558;
			
			// aapt resource value: 0x7f0901b3
			public const int ScmResult = 2131296691;
			
			// aapt resource value: 0x7f0900e8
			public const int Section = 2131296488;
			
			// aapt resource value: 0x7f0900e9
			public const int Section_Short = 2131296489;
			
			// aapt resource value: 0x7f09006d
			public const int Select = 2131296365;
			
			// aapt resource value: 0x7f0901b4
			public const int Seperator = 2131296692;
			
			// aapt resource value: 0x7f0901b5
			public const int SettingCutPieceGps = 2131296693;
			
			// aapt resource value: 0x7f0901b6
			public const int SettingCutPieceGpsAutoLocate = 2131296694;
			
			// aapt resource value: 0x7f0901b7
			public const int SettingFastInputGoodsGrades = 2131296695;
			
			// aapt resource value: 0x7f0901b8
			public const int SettingFastInputMeasures = 2131296696;
			
			// aapt resource value: 0x7f0901b9
			public const int SettingGpsAccuracyTolerance = 2131296697;
			
			// aapt resource value: 0x7f0901ba
			public const int SettingIsLicenseAccepted = 2131296698;
			
			// aapt resource value: 0x7f0901bb
			public const int SettingPathToSdCard = 2131296699;
			
			// aapt resource value: 0x7f0901bc
			public const int SettingPlayFixSound = 2131296700;
			
			// aapt resource value: 0x7f0901bd
			public const int SettingPop3AuthenticationMethod = 2131296701;
			
			// aapt resource value: 0x7f0901be
			public const int SettingPop3Password = 2131296702;
			
			// aapt resource value: 0x7f0901bf
			public const int SettingPop3Port = 2131296703;
			
			// aapt resource value: 0x7f0901c0
			public const int SettingPop3ReceiveTimeout = 2131296704;
			
			// aapt resource value: 0x7f0901c1
			public const int SettingPop3SendTimeout = 2131296705;
			
			// aapt resource value: 0x7f0901c2
			public const int SettingPop3Server = 2131296706;
			
			// aapt resource value: 0x7f0901c3
			public const int SettingPop3UserName = 2131296707;
			
			// aapt resource value: 0x7f0901c4
			public const int SettingPop3UseSsl = 2131296708;
			
			// aapt resource value: 0x7f09006e
			public const int Settings = 2131296366;
			
			// aapt resource value: 0x7f0900ae
			public const int ShowRescuePoints = 2131296430;
			
			// aapt resource value: 0x7f0900e5
			public const int Sigma = 2131296485;
			
			// aapt resource value: 0x7f090128
			public const int SimpleFloatFormat = 2131296552;
			
			// aapt resource value: 0x7f0900f6
			public const int SizeGrade = 2131296502;
			
			// aapt resource value: 0x7f09012f
			public const int SizeGrade_Format = 2131296559;
			
			// aapt resource value: 0x7f0900f7
			public const int SizeGrade_Short = 2131296503;
			
			// aapt resource value: 0x7f0900f8
			public const int SizeGrade_cm = 2131296504;
			
			// aapt resource value: 0x7f09010e
			public const int SizeGrades = 2131296526;
			
			// aapt resource value: 0x7f090127
			public const int SlashSeparator = 2131296551;
			
			// aapt resource value: 0x7f0901c5
			public const int soft_exit_title = 2131296709;
			
			// aapt resource value: 0x7f0900e2
			public const int SolidCubicMeter = 2131296482;
			
			// aapt resource value: 0x7f0901c6
			public const int solidcubicmeterformat = 2131296710;
			
			// aapt resource value: 0x7f0901c7
			public const int solidcubicmeterformat_total = 2131296711;
			
			// aapt resource value: 0x7f09012d
			public const int SolidCubicMeterSum_Format = 2131296557;
			
			// aapt resource value: 0x7f09012c
			public const int SolidCubicMeterValue_Format = 2131296556;
			
			// aapt resource value: 0x7f0900e3
			public const int SolidCubicMeter_Short = 2131296483;
			
			// aapt resource value: 0x7f0900b2
			public const int StartDistanceEvaluation_GPS = 2131296434;
			
			// aapt resource value: 0x7f0900b6
			public const int StartLocationEvaluation_GPS = 2131296438;
			
			// aapt resource value: 0x7f090071
			public const int State = 2131296369;
			
			// aapt resource value: 0x7f0901c8
			public const int step_wood_cut_location_button_evaluateLocationViaGps = 2131296712;
			
			// aapt resource value: 0x7f0901c9
			public const int step_wood_cut_location_button_stopEvaluateLocationViaGps = 2131296713;
			
			// aapt resource value: 0x7f0901ca
			public const int step_wood_cut_location_dialog_deleteGpsDataConfirmText = 2131296714;
			
			// aapt resource value: 0x7f0901cb
			public const int step_wood_cut_location_label_gpsAccuracy = 2131296715;
			
			// aapt resource value: 0x7f0901cc
			public const int step_wood_cut_location_label_location = 2131296716;
			
			// aapt resource value: 0x7f0901cd
			public const int step_wood_cut_location_toast_geoLocationAcquired = 2131296717;
			
			// aapt resource value: 0x7f0901ce
			public const int step_wood_cut_location_toast_gpsNotAvailable = 2131296718;
			
			// aapt resource value: 0x7f0900b3
			public const int StopDistanceEvaluation_GPS = 2131296435;
			
			// aapt resource value: 0x7f0900b7
			public const int StopLocationEvaluation_GPS = 2131296439;
			
			// aapt resource value: 0x7f090130
			public const int StringMeter_Format = 2131296560;
			
			// aapt resource value: 0x7f09013c
			public const int StringWithColon_Format = 2131296572;
			
			// aapt resource value: 0x7f0900e4
			public const int Sum = 2131296484;
			
			// aapt resource value: 0x7f0900a1
			public const int Text_AllWorkingAreasSelected = 2131296417;
			
			// aapt resource value: 0x7f09009a
			public const int Text_CallFailed = 2131296410;
			
			// aapt resource value: 0x7f09008a
			public const int Text_CheckEmailSettingsFirst = 2131296394;
			
			// aapt resource value: 0x7f0900a0
			public const int Text_CurrentUserName = 2131296416;
			
			// aapt resource value: 0x7f09008f
			public const int Text_DownloadingNewEmails = 2131296399;
			
			// aapt resource value: 0x7f09009e
			public const int Text_Fetched = 2131296414;
			
			// aapt resource value: 0x7f09008e
			public const int Text_InvalidEmailsOnServer = 2131296398;
			
			// aapt resource value: 0x7f090003
			public const int Text_Licence_Text = 2131296259;
			
			// aapt resource value: 0x7f090097
			public const int Text_LoadingNeedsAFewSeconds = 2131296407;
			
			// aapt resource value: 0x7f09008c
			public const int Text_LookingForNewEmails = 2131296396;
			
			// aapt resource value: 0x7f090093
			public const int Text_NoAccessToDirectory = 2131296403;
			
			// aapt resource value: 0x7f0900a2
			public const int Text_NoCameraFound = 2131296418;
			
			// aapt resource value: 0x7f090095
			public const int Text_NoEntries = 2131296405;
			
			// aapt resource value: 0x7f09008d
			public const int Text_NoNewEmailsFound = 2131296397;
			
			// aapt resource value: 0x7f090098
			public const int Text_NoOrderPositionsFound = 2131296408;
			
			// aapt resource value: 0x7f090099
			public const int Text_NotAllLoaded_Format = 2131296409;
			
			// aapt resource value: 0x7f09009c
			public const int Text_NotAvailable = 2131296412;
			
			// aapt resource value: 0x7f0900a3
			public const int Text_QrCodeIsNoOrderPosition = 2131296419;
			
			// aapt resource value: 0x7f090090
			public const int Text_SafetyInstructionsDefaultText = 2131296400;
			
			// aapt resource value: 0x7f090091
			public const int Text_SafetyInstructionsEmpty = 2131296401;
			
			// aapt resource value: 0x7f09009d
			public const int Text_SetNeededFilters = 2131296413;
			
			// aapt resource value: 0x7f09009b
			public const int Text_ShowRescuePointAlert = 2131296411;
			
			// aapt resource value: 0x7f09009f
			public const int Text_UncutPart = 2131296415;
			
			// aapt resource value: 0x7f090092
			public const int Text_UserNameEmpty = 2131296402;
			
			// aapt resource value: 0x7f090088
			public const int Text_ValueMayNotBeEmptyText = 2131296392;
			
			// aapt resource value: 0x7f090089
			public const int Text_ValueMustBeWithinRange_Format = 2131296393;
			
			// aapt resource value: 0x7f090087
			public const int Text_ValueOfIdHasInvalidFormatText = 2131296391;
			
			// aapt resource value: 0x7f090094
			public const int Text_WorkingDirNotFound = 2131296404;
			
			// aapt resource value: 0x7f09012a
			public const int Time_Format = 2131296554;
			
			// aapt resource value: 0x7f0901cf
			public const int TimeUpdateStamp = 2131296719;
			
			// aapt resource value: 0x7f090096
			public const int Title_LoadingOrderPositions = 2131296406;
			
			// aapt resource value: 0x7f09008b
			public const int Title_RetrievingNewOrderPositions = 2131296395;
			
			// aapt resource value: 0x7f0901d0
			public const int title_safety_instructions = 2131296720;
			
			// aapt resource value: 0x7f090111
			public const int To = 2131296529;
			
			// aapt resource value: 0x7f0900da
			public const int ToCopy = 2131296474;
			
			// aapt resource value: 0x7f0900db
			public const int ToCut = 2131296475;
			
			// aapt resource value: 0x7f0900dc
			public const int ToDelete = 2131296476;
			
			// aapt resource value: 0x7f0900dd
			public const int ToEdit = 2131296477;
			
			// aapt resource value: 0x7f0900de
			public const int ToManage = 2131296478;
			
			// aapt resource value: 0x7f0900df
			public const int ToSave = 2131296479;
			
			// aapt resource value: 0x7f090072
			public const int Today = 2131296370;
			
			// aapt resource value: 0x7f0900d7
			public const int Tolerance = 2131296471;
			
			// aapt resource value: 0x7f0900d8
			public const int Tolerance_cm = 2131296472;
			
			// aapt resource value: 0x7f0900d4
			public const int Treetop = 2131296468;
			
			// aapt resource value: 0x7f0900d5
			public const int Treetop_cm = 2131296469;
			
			// aapt resource value: 0x7f09013d
			public const int TwoStringsWithColonAndLinebreak_Format = 2131296573;
			
			// aapt resource value: 0x7f09013e
			public const int TwoStringsWithSlash_Format = 2131296574;
			
			// aapt resource value: 0x7f0901d1
			public const int uncutPart = 2131296721;
			
			// aapt resource value: 0x7f0900d0
			public const int UncutPart_Short = 2131296464;
			
			// aapt resource value: 0x7f0901d2
			public const int Understood = 2131296722;
			
			// aapt resource value: 0x7f0901d3
			public const int UnexpectedException = 2131296723;
			
			// aapt resource value: 0x7f0901d4
			public const int UnitDecimalCoordinates = 2131296724;
			
			// aapt resource value: 0x7f0901d5
			public const int UnitMetersDistanceFormat = 2131296725;
			
			// aapt resource value: 0x7f0901d6
			public const int UnitTimeLastPositionFix = 2131296726;
			
			// aapt resource value: 0x7f09007f
			public const int UnknownState = 2131296383;
			
			// aapt resource value: 0x7f090009
			public const int UsedIcons = 2131296265;
			
			// aapt resource value: 0x7f090004
			public const int UsedLibraries = 2131296260;
			
			// aapt resource value: 0x7f090073
			public const int User = 2131296371;
			
			// aapt resource value: 0x7f0901d7
			public const int user_change = 2131296727;
			
			// aapt resource value: 0x7f0901d8
			public const int user_change_error = 2131296728;
			
			// aapt resource value: 0x7f0901d9
			public const int validation_outofrange = 2131296729;
			
			// aapt resource value: 0x7f0901da
			public const int validation_stringtoshort = 2131296730;
			
			// aapt resource value: 0x7f0901db
			public const int validation_wronginputpattern = 2131296731;
			
			// aapt resource value: 0x7f09006f
			public const int ViaEmail = 2131296367;
			
			// aapt resource value: 0x7f090070
			public const int ViaScan = 2131296368;
			
			// aapt resource value: 0x7f090007
			public const int ViewPagerIndicatorInfo = 2131296263;
			
			// aapt resource value: 0x7f0901dc
			public const int warning = 2131296732;
			
			// aapt resource value: 0x7f09010f
			public const int WorkingArea = 2131296527;
			
			// aapt resource value: 0x7f0901dd
			public const int WorkingArea_NoSelected = 2131296733;
			
			// aapt resource value: 0x7f090074
			public const int Yes = 2131296372;
			
			// aapt resource value: 0x7f0901de
			public const int yes = 2131296734;
			
			// aapt resource value: 0x7f090075
			public const int Yesterday = 2131296373;
			
			// aapt resource value: 0x7f09000d
			public const int ZhebrakovInfo = 2131296269;
			
			// aapt resource value: 0x7f090008
			public const int ZxingMonoDroidInfo = 2131296264;
			
			// aapt resource value: 0x7f09000e
			public const int prefs_category_common_key = 2131296270;
			
			// aapt resource value: 0x7f09000f
			public const int prefs_category_common_title = 2131296271;
			
			// aapt resource value: 0x7f090020
			public const int prefs_category_email_pop3_key = 2131296288;
			
			// aapt resource value: 0x7f090021
			public const int prefs_category_email_pop3_title = 2131296289;
			
			// aapt resource value: 0x7f090046
			public const int prefs_category_gps_key = 2131296326;
			
			// aapt resource value: 0x7f090047
			public const int prefs_category_gps_title = 2131296327;
			
			// aapt resource value: 0x7f090053
			public const int prefs_cut_piece_gps_auto_locate_dialogTitle = 2131296339;
			
			// aapt resource value: 0x7f090050
			public const int prefs_cut_piece_gps_auto_locate_key = 2131296336;
			
			// aapt resource value: 0x7f090052
			public const int prefs_cut_piece_gps_auto_locate_summary = 2131296338;
			
			// aapt resource value: 0x7f090051
			public const int prefs_cut_piece_gps_auto_locate_title = 2131296337;
			
			// aapt resource value: 0x7f09004f
			public const int prefs_cut_piece_gps_dialogTitle = 2131296335;
			
			// aapt resource value: 0x7f09004c
			public const int prefs_cut_piece_gps_key = 2131296332;
			
			// aapt resource value: 0x7f09004e
			public const int prefs_cut_piece_gps_summary = 2131296334;
			
			// aapt resource value: 0x7f09004d
			public const int prefs_cut_piece_gps_title = 2131296333;
			
			// aapt resource value: 0x7f09001a
			public const int prefs_goods_grades_dialogTitle = 2131296282;
			
			// aapt resource value: 0x7f090017
			public const int prefs_goods_grades_key = 2131296279;
			
			// aapt resource value: 0x7f090019
			public const int prefs_goods_grades_summary = 2131296281;
			
			// aapt resource value: 0x7f090018
			public const int prefs_goods_grades_title = 2131296280;
			
			// aapt resource value: 0x7f090058
			public const int prefs_gps_accuracy_tolerance_option_defaultValue = 2131296344;
			
			// aapt resource value: 0x7f090057
			public const int prefs_gps_accuracy_tolerance_option_dialogTitle = 2131296343;
			
			// aapt resource value: 0x7f090054
			public const int prefs_gps_accuracy_tolerance_option_key = 2131296340;
			
			// aapt resource value: 0x7f090056
			public const int prefs_gps_accuracy_tolerance_option_summary = 2131296342;
			
			// aapt resource value: 0x7f090055
			public const int prefs_gps_accuracy_tolerance_option_title = 2131296341;
			
			// aapt resource value: 0x7f090010
			public const int prefs_license_accepted_key = 2131296272;
			
			// aapt resource value: 0x7f09001e
			public const int prefs_measures_dialogTitle = 2131296286;
			
			// aapt resource value: 0x7f09001b
			public const int prefs_measures_key = 2131296283;
			
			// aapt resource value: 0x7f09001d
			public const int prefs_measures_summary = 2131296285;
			
			// aapt resource value: 0x7f09001c
			public const int prefs_measures_title = 2131296284;
			
			// aapt resource value: 0x7f090015
			public const int prefs_path_to_sdcard_defaultValue = 2131296277;
			
			// aapt resource value: 0x7f090014
			public const int prefs_path_to_sdcard_dialogTitle = 2131296276;
			
			// aapt resource value: 0x7f090011
			public const int prefs_path_to_sdcard_key = 2131296273;
			
			// aapt resource value: 0x7f090013
			public const int prefs_path_to_sdcard_summary = 2131296275;
			
			// aapt resource value: 0x7f090012
			public const int prefs_path_to_sdcard_title = 2131296274;
			
			// aapt resource value: 0x7f09004b
			public const int prefs_play_sound_on_gps_fix_dialogTitle = 2131296331;
			
			// aapt resource value: 0x7f090048
			public const int prefs_play_sound_on_gps_fix_key = 2131296328;
			
			// aapt resource value: 0x7f09004a
			public const int prefs_play_sound_on_gps_fix_summary = 2131296330;
			
			// aapt resource value: 0x7f090049
			public const int prefs_play_sound_on_gps_fix_title = 2131296329;
			
			// aapt resource value: 0x7f09003d
			public const int prefs_pop3_authentication_method_option_defaultValue = 2131296317;
			
			// aapt resource value: 0x7f09003c
			public const int prefs_pop3_authentication_method_option_dialogTitle = 2131296316;
			
			// aapt resource value: 0x7f090039
			public const int prefs_pop3_authentication_method_option_key = 2131296313;
			
			// aapt resource value: 0x7f09003b
			public const int prefs_pop3_authentication_method_option_summary = 2131296315;
			
			// aapt resource value: 0x7f09003a
			public const int prefs_pop3_authentication_method_option_title = 2131296314;
			
			// aapt resource value: 0x7f090038
			public const int prefs_pop3_password_defaultValue = 2131296312;
			
			// aapt resource value: 0x7f090037
			public const int prefs_pop3_password_dialogTitle = 2131296311;
			
			// aapt resource value: 0x7f090034
			public const int prefs_pop3_password_key = 2131296308;
			
			// aapt resource value: 0x7f090036
			public const int prefs_pop3_password_summary = 2131296310;
			
			// aapt resource value: 0x7f090035
			public const int prefs_pop3_password_title = 2131296309;
			
			// aapt resource value: 0x7f09002a
			public const int prefs_pop3_port_dialogTitle = 2131296298;
			
			// aapt resource value: 0x7f090027
			public const int prefs_pop3_port_key = 2131296295;
			
			// aapt resource value: 0x7f090029
			public const int prefs_pop3_port_summary = 2131296297;
			
			// aapt resource value: 0x7f090028
			public const int prefs_pop3_port_title = 2131296296;
			
			// aapt resource value: 0x7f090041
			public const int prefs_pop3_receive_timeout_dialogTitle = 2131296321;
			
			// aapt resource value: 0x7f09003e
			public const int prefs_pop3_receive_timeout_key = 2131296318;
			
			// aapt resource value: 0x7f090040
			public const int prefs_pop3_receive_timeout_summary = 2131296320;
			
			// aapt resource value: 0x7f09003f
			public const int prefs_pop3_receive_timeout_title = 2131296319;
			
			// aapt resource value: 0x7f090045
			public const int prefs_pop3_send_timeout_dialogTitle = 2131296325;
			
			// aapt resource value: 0x7f090042
			public const int prefs_pop3_send_timeout_key = 2131296322;
			
			// aapt resource value: 0x7f090044
			public const int prefs_pop3_send_timeout_summary = 2131296324;
			
			// aapt resource value: 0x7f090043
			public const int prefs_pop3_send_timeout_title = 2131296323;
			
			// aapt resource value: 0x7f090026
			public const int prefs_pop3_server_defaultValue = 2131296294;
			
			// aapt resource value: 0x7f090025
			public const int prefs_pop3_server_dialogTitle = 2131296293;
			
			// aapt resource value: 0x7f090022
			public const int prefs_pop3_server_key = 2131296290;
			
			// aapt resource value: 0x7f090024
			public const int prefs_pop3_server_summary = 2131296292;
			
			// aapt resource value: 0x7f090023
			public const int prefs_pop3_server_title = 2131296291;
			
			// aapt resource value: 0x7f090033
			public const int prefs_pop3_user_name_defaultValue = 2131296307;
			
			// aapt resource value: 0x7f090032
			public const int prefs_pop3_user_name_dialogTitle = 2131296306;
			
			// aapt resource value: 0x7f09002f
			public const int prefs_pop3_user_name_key = 2131296303;
			
			// aapt resource value: 0x7f090031
			public const int prefs_pop3_user_name_summary = 2131296305;
			
			// aapt resource value: 0x7f090030
			public const int prefs_pop3_user_name_title = 2131296304;
			
			// aapt resource value: 0x7f09002e
			public const int prefs_pop3_uses_ssl_dialogTitle = 2131296302;
			
			// aapt resource value: 0x7f09002b
			public const int prefs_pop3_uses_ssl_key = 2131296299;
			
			// aapt resource value: 0x7f09002d
			public const int prefs_pop3_uses_ssl_summary = 2131296301;
			
			// aapt resource value: 0x7f09002c
			public const int prefs_pop3_uses_ssl_title = 2131296300;
			
			// aapt resource value: 0x7f090016
			public const int prefs_screen_fast_input_title = 2131296278;
			
			// aapt resource value: 0x7f09001f
			public const int prefs_screen_title_email_settings = 2131296287;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public class Style {
			
			// aapt resource value: 0x7f0a0002
			public const int CustomCirclePageIndicator = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int CustomTabPageIndicator = 2131361795;
			
			// aapt resource value: 0x7f0a0004
			public const int CustomTabPageIndicator_Text = 2131361796;
			
			// aapt resource value: 0x7f0a0001
			public const int CustomTitlePageIndicator = 2131361793;
			
			// aapt resource value: 0x7f0a000c
			public const int Divider = 2131361804;
			
			// aapt resource value: 0x7f0a0005
			public const int HeaderText = 2131361797;
			
			// aapt resource value: 0x7f0a0006
			public const int HeaderText_Weight100 = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int NoWidth = 2131361799;
			
			// aapt resource value: 0x7f0a0008
			public const int NoWidth_Weight025 = 2131361800;
			
			// aapt resource value: 0x7f0a0009
			public const int NoWidth_Weight050 = 2131361801;
			
			// aapt resource value: 0x7f0a000a
			public const int NoWidth_Weight075 = 2131361802;
			
			// aapt resource value: 0x7f0a000b
			public const int NoWidth_Weight100 = 2131361803;
			
			// aapt resource value: 0x7f0a0000
			public const int StyledIndicators = 2131361792;
			
			// aapt resource value: 0x7f0a0013
			public const int TextAppearance_TabPageIndicator = 2131361811;
			
			// aapt resource value: 0x7f0a000d
			public const int Theme_PageIndicatorDefaults = 2131361805;
			
			// aapt resource value: 0x7f0a000e
			public const int Widget = 2131361806;
			
			// aapt resource value: 0x7f0a000f
			public const int Widget_CirclePageIndicator = 2131361807;
			
			// aapt resource value: 0x7f0a0011
			public const int Widget_TabPageIndicator = 2131361809;
			
			// aapt resource value: 0x7f0a0012
			public const int Widget_TabPageIndicator_Text = 2131361810;
			
			// aapt resource value: 0x7f0a0010
			public const int Widget_TitlePageIndicator = 2131361808;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public class Xml {
			
			// aapt resource value: 0x7f040000
			public const int app_settings = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int appsettings = 2130968577;
			
			// aapt resource value: 0x7f040001
			public const int AppSettings = 2130968577;
			
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
		
		public class Styleable {
			
			// aapt resource value: 0
			public const int CirclePageIndicator_centered = 0;
			
			// aapt resource value: 1
			public const int CirclePageIndicator_fillColor = 1;
			
			// aapt resource value: 3
			public const int CirclePageIndicator_orientation = 3;
			
			// aapt resource value: 2
			public const int CirclePageIndicator_pageColor = 2;
			
			// aapt resource value: 4
			public const int CirclePageIndicator_radius = 4;
			
			// aapt resource value: 5
			public const int CirclePageIndicator_snap = 5;
			
			// aapt resource value: 6
			public const int CirclePageIndicator_strokeColor = 6;
			
			// aapt resource value: 7
			public const int CirclePageIndicator_strokeWidth = 7;
			
			// aapt resource value: 0
			public const int TitlePageIndicator_clipPadding = 0;
			
			// aapt resource value: 1
			public const int TitlePageIndicator_footerColor = 1;
			
			// aapt resource value: 4
			public const int TitlePageIndicator_footerIndicatorHeight = 4;
			
			// aapt resource value: 3
			public const int TitlePageIndicator_footerIndicatorStyle = 3;
			
			// aapt resource value: 5
			public const int TitlePageIndicator_footerIndicatorUnderlinePadding = 5;
			
			// aapt resource value: 2
			public const int TitlePageIndicator_footerLineHeight = 2;
			
			// aapt resource value: 6
			public const int TitlePageIndicator_footerPadding = 6;
			
			// aapt resource value: 8
			public const int TitlePageIndicator_selectedBold = 8;
			
			// aapt resource value: 7
			public const int TitlePageIndicator_selectedColor = 7;
			
			// aapt resource value: 9
			public const int TitlePageIndicator_textColor = 9;
			
			// aapt resource value: 10
			public const int TitlePageIndicator_textSize = 10;
			
			// aapt resource value: 11
			public const int TitlePageIndicator_titlePadding = 11;
			
			// aapt resource value: 12
			public const int TitlePageIndicator_topPadding = 12;
			
			// aapt resource value: 0
			public const int ViewPagerIndicator_vpiCirclePageIndicatorStyle = 0;
			
			// aapt resource value: 2
			public const int ViewPagerIndicator_vpiTabPageIndicatorStyle = 2;
			
			// aapt resource value: 3
			public const int ViewPagerIndicator_vpiTabTextStyle = 3;
			
			// aapt resource value: 1
			public const int ViewPagerIndicator_vpiTitlePageIndicatorStyle = 1;
			
			public static int[] CirclePageIndicator;
			
			public static int[] TitlePageIndicator;
			
			public static int[] ViewPagerIndicator;
			
			static Styleable() {
				CirclePageIndicator = new int[] {
						2130771972,
						2130771973,
						2130771974,
						2130771975,
						2130771976,
						2130771977,
						2130771978,
						2130771979};
				TitlePageIndicator = new int[] {
						2130771980,
						2130771981,
						2130771982,
						2130771983,
						2130771984,
						2130771985,
						2130771986,
						2130771987,
						2130771988,
						2130771989,
						2130771990,
						2130771991,
						2130771992};
				ViewPagerIndicator = new int[] {
						2130771968,
						2130771969,
						2130771970,
						2130771971};
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
