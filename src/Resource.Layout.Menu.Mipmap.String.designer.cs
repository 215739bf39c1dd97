#pragma warning disable 1591

namespace NavigationDrawer {
	
	
	public partial class Resource {
		
		public partial class Layout {
			
			// aapt resource value: 0x7f04007b
			public const int AlertDialogRecord = 2130968699;
			
			// aapt resource value: 0x7f04007c
			public const int AlertDialogTres = 2130968700;
			
			// aapt resource value: 0x7f04007d
			public const int Barcode = 2130968701;
			
			// aapt resource value: 0x7f04007e
			public const int CheckListMontajeView = 2130968702;
			
			// aapt resource value: 0x7f04007f
			public const int CheckList_Main_Layout = 2130968703;
			
			// aapt resource value: 0x7f040080
			public const int Generales_Main_Layout = 2130968704;
			
			// aapt resource value: 0x7f040081
			public const int ImagenPopUp = 2130968705;
			
			// aapt resource value: 0x7f040082
			public const int InfoMontajeView = 2130968706;
			
			// aapt resource value: 0x7f040083
			public const int InspectionActivity = 2130968707;
			
			// aapt resource value: 0x7f040084
			public const int LayoyCSalirDialog = 2130968708;
			
			// aapt resource value: 0x7f040085
			public const int OverlayCustom = 2130968709;
			
			// aapt resource value: 0x7f040086
			public const int ProvisionalInspection = 2130968710;
			
			// aapt resource value: 0x7f040087
			public const int ScanLayout = 2130968711;
			
			// aapt resource value: 0x7f040088
			public const int SpinnerItem = 2130968712;
			
			// aapt resource value: 0x7f040089
			public const int SpinnerItem_Dropdown = 2130968713;
			
			// aapt resource value: 0x7f04008a
			public const int Tab_Layout1 = 2130968714;
			
			// aapt resource value: 0x7f04008b
			public const int activity_login = 2130968715;
			
			// aapt resource value: 0x7f04008c
			public const int alert_comentario = 2130968716;
			
			// aapt resource value: 0x7f04008d
			public const int alert_eliminar_inspeccion = 2130968717;
			
			// aapt resource value: 0x7f04008e
			public const int custom_overlay = 2130968718;
			
			// aapt resource value: 0x7f04008f
			public const int deleteError = 2130968719;
			
			// aapt resource value: 0x7f040090
			public const int dialog_freight_montaje = 2130968720;
			
			// aapt resource value: 0x7f040091
			public const int directorioDeComponentes = 2130968721;
			
			// aapt resource value: 0x7f040092
			public const int fragment_Tab_tanques = 2130968722;
			
			// aapt resource value: 0x7f040093
			public const int fragment_capture_carga = 2130968723;
			
			// aapt resource value: 0x7f040094
			public const int fragment_insert_vin = 2130968724;
			
			// aapt resource value: 0x7f040095
			public const int fragment_scrollandtab = 2130968725;
			
			// aapt resource value: 0x7f040096
			public const int itemListaDamages = 2130968726;
			
			// aapt resource value: 0x7f040097
			public const int itemListaMonProteccion = 2130968727;
			
			// aapt resource value: 0x7f040098
			public const int itemListaReception = 2130968728;
			
			// aapt resource value: 0x7f040099
			public const int item_overlay = 2130968729;
			
			// aapt resource value: 0x7f04009a
			public const int list_chequeo = 2130968730;
			
			// aapt resource value: 0x7f04009b
			public const int list_view_checklist_montaje = 2130968731;
			
			// aapt resource value: 0x7f04009c
			public const int listview_item = 2130968732;
			
			// aapt resource value: 0x7f04009d
			public const int main_drawer = 2130968733;
			
			// aapt resource value: 0x7f04009e
			public const int messagePopUp = 2130968734;
			
			// aapt resource value: 0x7f04009f
			public const int pop_up_list = 2130968735;
			
			// aapt resource value: 0x7f0400a0
			public const int popup_exit_inspection = 2130968736;
			
			// aapt resource value: 0x7f0400a1
			public const int popup_info = 2130968737;
			
			// aapt resource value: 0x7f0400a2
			public const int proteccionesActivity = 2130968738;
			
			// aapt resource value: 0x7f0400a3
			public const int provisionalInspection = 2130968739;
			
			// aapt resource value: 0x7f0400a4
			public const int spinner_dropdown_textview_item = 2130968740;
			
			// aapt resource value: 0x7f0400a5
			public const int spinner_text_item = 2130968741;
			
			// aapt resource value: 0x7f0400a6
			public const int spinner_textview_item = 2130968742;
			
			// aapt resource value: 0x7f0400a7
			public const int tab2_checklist = 2130968743;
			
			// aapt resource value: 0x7f0400a8
			public const int tab_damages = 2130968744;
			
			// aapt resource value: 0x7f040000
			public const int abc_action_bar_title_item = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int abc_action_bar_up_container = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int abc_action_menu_item_layout = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int abc_action_menu_layout = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int abc_action_mode_bar = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int abc_action_mode_close_item_material = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int abc_activity_chooser_view = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int abc_activity_chooser_view_list_item = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int abc_alert_dialog_button_bar_material = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int abc_alert_dialog_material = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int abc_alert_dialog_title_material = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public const int abc_cascading_menu_item_layout = 2130968587;
			
			// aapt resource value: 0x7f04000c
			public const int abc_dialog_title_material = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public const int abc_expanded_menu_layout = 2130968589;
			
			// aapt resource value: 0x7f04000e
			public const int abc_list_menu_item_checkbox = 2130968590;
			
			// aapt resource value: 0x7f04000f
			public const int abc_list_menu_item_icon = 2130968591;
			
			// aapt resource value: 0x7f040010
			public const int abc_list_menu_item_layout = 2130968592;
			
			// aapt resource value: 0x7f040011
			public const int abc_list_menu_item_radio = 2130968593;
			
			// aapt resource value: 0x7f040012
			public const int abc_popup_menu_header_item_layout = 2130968594;
			
			// aapt resource value: 0x7f040013
			public const int abc_popup_menu_item_layout = 2130968595;
			
			// aapt resource value: 0x7f040014
			public const int abc_screen_content_include = 2130968596;
			
			// aapt resource value: 0x7f040015
			public const int abc_screen_simple = 2130968597;
			
			// aapt resource value: 0x7f040016
			public const int abc_screen_simple_overlay_action_mode = 2130968598;
			
			// aapt resource value: 0x7f040017
			public const int abc_screen_toolbar = 2130968599;
			
			// aapt resource value: 0x7f040018
			public const int abc_search_dropdown_item_icons_2line = 2130968600;
			
			// aapt resource value: 0x7f040019
			public const int abc_search_view = 2130968601;
			
			// aapt resource value: 0x7f04001a
			public const int abc_select_dialog_material = 2130968602;
			
			// aapt resource value: 0x7f04001b
			public const int abc_tooltip = 2130968603;
			
			// aapt resource value: 0x7f04001c
			public const int add_comment_dialog = 2130968604;
			
			// aapt resource value: 0x7f04001d
			public const int app_bar = 2130968605;
			
			// aapt resource value: 0x7f04001e
			public const int browser_actions_context_menu_page = 2130968606;
			
			// aapt resource value: 0x7f04001f
			public const int browser_actions_context_menu_row = 2130968607;
			
			// aapt resource value: 0x7f040020
			public const int CapturaCarga = 2130968608;
			
			// aapt resource value: 0x7f040021
			public const int CapturaVin = 2130968609;
			
			// aapt resource value: 0x7f040022
			public const int checklist2_layout = 2130968610;
			
			// aapt resource value: 0x7f040023
			public const int CheckList_Montaje = 2130968611;
			
			// aapt resource value: 0x7f040024
			public const int checklist_veracruz = 2130968612;
			
			// aapt resource value: 0x7f040025
			public const int codes_list = 2130968613;
			
			// aapt resource value: 0x7f040026
			public const int confirmation_dialog = 2130968614;
			
			// aapt resource value: 0x7f040027
			public const int danos_captura = 2130968615;
			
			// aapt resource value: 0x7f040028
			public const int design_bottom_navigation_item = 2130968616;
			
			// aapt resource value: 0x7f040029
			public const int design_bottom_sheet_dialog = 2130968617;
			
			// aapt resource value: 0x7f04002a
			public const int design_layout_snackbar = 2130968618;
			
			// aapt resource value: 0x7f04002b
			public const int design_layout_snackbar_include = 2130968619;
			
			// aapt resource value: 0x7f04002c
			public const int design_layout_tab_icon = 2130968620;
			
			// aapt resource value: 0x7f04002d
			public const int design_layout_tab_text = 2130968621;
			
			// aapt resource value: 0x7f04002e
			public const int design_menu_item_action_area = 2130968622;
			
			// aapt resource value: 0x7f04002f
			public const int design_navigation_item = 2130968623;
			
			// aapt resource value: 0x7f040030
			public const int design_navigation_item_header = 2130968624;
			
			// aapt resource value: 0x7f040031
			public const int design_navigation_item_separator = 2130968625;
			
			// aapt resource value: 0x7f040032
			public const int design_navigation_item_subheader = 2130968626;
			
			// aapt resource value: 0x7f040033
			public const int design_navigation_menu = 2130968627;
			
			// aapt resource value: 0x7f040034
			public const int design_navigation_menu_item = 2130968628;
			
			// aapt resource value: 0x7f040035
			public const int design_text_input_password_icon = 2130968629;
			
			// aapt resource value: 0x7f040036
			public const int directorio_layout = 2130968630;
			
			// aapt resource value: 0x7f040037
			public const int headerdrawerlayout = 2130968631;
			
			// aapt resource value: 0x7f040038
			public const int InfoMontaje_Layout = 2130968632;
			
			// aapt resource value: 0x7f040039
			public const int InfoMontajeList_Layout = 2130968633;
			
			// aapt resource value: 0x7f04003a
			public const int InformacionInspeccion_Layout = 2130968634;
			
			// aapt resource value: 0x7f04003b
			public const int Inspection = 2130968635;
			
			// aapt resource value: 0x7f04003c
			public const int item_check = 2130968636;
			
			// aapt resource value: 0x7f04003d
			public const int item_danios = 2130968637;
			
			// aapt resource value: 0x7f04003e
			public const int item_inspection_list = 2130968638;
			
			// aapt resource value: 0x7f04003f
			public const int item_list = 2130968639;
			
			// aapt resource value: 0x7f040040
			public const int item_list_ctpat = 2130968640;
			
			// aapt resource value: 0x7f040041
			public const int item_proteccion = 2130968641;
			
			// aapt resource value: 0x7f040042
			public const int item_spinner_data = 2130968642;
			
			// aapt resource value: 0x7f040043
			public const int item_three_row = 2130968643;
			
			// aapt resource value: 0x7f040044
			public const int list_dialog = 2130968644;
			
			// aapt resource value: 0x7f040045
			public const int ListaCheckListMontaje_Layout = 2130968645;
			
			// aapt resource value: 0x7f040046
			public const int ListDamageCode = 2130968646;
			
			// aapt resource value: 0x7f040047
			public const int listtag_items = 2130968647;
			
			// aapt resource value: 0x7f040048
			public const int listview_simple = 2130968648;
			
			// aapt resource value: 0x7f040049
			public const int loading = 2130968649;
			
			// aapt resource value: 0x7f04004a
			public const int loadingimage = 2130968650;
			
			// aapt resource value: 0x7f04004b
			public const int loadingprogress = 2130968651;
			
			// aapt resource value: 0x7f04004c
			public const int Login = 2130968652;
			
			// aapt resource value: 0x7f04004d
			public const int Main = 2130968653;
			
			// aapt resource value: 0x7f04004e
			public const int Mensaje = 2130968654;
			
			// aapt resource value: 0x7f04004f
			public const int MensajeConfirm = 2130968655;
			
			// aapt resource value: 0x7f040050
			public const int menu_counter = 2130968656;
			
			// aapt resource value: 0x7f040051
			public const int mtrl_layout_snackbar = 2130968657;
			
			// aapt resource value: 0x7f040052
			public const int mtrl_layout_snackbar_include = 2130968658;
			
			// aapt resource value: 0x7f040053
			public const int notification_action = 2130968659;
			
			// aapt resource value: 0x7f040054
			public const int notification_action_tombstone = 2130968660;
			
			// aapt resource value: 0x7f040055
			public const int notification_media_action = 2130968661;
			
			// aapt resource value: 0x7f040056
			public const int notification_media_cancel_action = 2130968662;
			
			// aapt resource value: 0x7f040057
			public const int notification_template_big_media = 2130968663;
			
			// aapt resource value: 0x7f040058
			public const int notification_template_big_media_custom = 2130968664;
			
			// aapt resource value: 0x7f040059
			public const int notification_template_big_media_narrow = 2130968665;
			
			// aapt resource value: 0x7f04005a
			public const int notification_template_big_media_narrow_custom = 2130968666;
			
			// aapt resource value: 0x7f04005b
			public const int notification_template_custom_big = 2130968667;
			
			// aapt resource value: 0x7f04005c
			public const int notification_template_icon_group = 2130968668;
			
			// aapt resource value: 0x7f04005d
			public const int notification_template_lines_media = 2130968669;
			
			// aapt resource value: 0x7f04005e
			public const int notification_template_media = 2130968670;
			
			// aapt resource value: 0x7f04005f
			public const int notification_template_media_custom = 2130968671;
			
			// aapt resource value: 0x7f040060
			public const int notification_template_part_chronometer = 2130968672;
			
			// aapt resource value: 0x7f040061
			public const int notification_template_part_time = 2130968673;
			
			// aapt resource value: 0x7f040062
			public const int popUpImageLayout = 2130968674;
			
			// aapt resource value: 0x7f040063
			public const int PopUpMontajeLayout = 2130968675;
			
			// aapt resource value: 0x7f040064
			public const int Protecciones = 2130968676;
			
			// aapt resource value: 0x7f040065
			public const int ProvisionalInspection_Layout = 2130968677;
			
			// aapt resource value: 0x7f040066
			public const int Reception = 2130968678;
			
			// aapt resource value: 0x7f040067
			public const int registro_danos = 2130968679;
			
			// aapt resource value: 0x7f040068
			public const int Salida_layout = 2130968680;
			
			// aapt resource value: 0x7f040069
			public const int scan_RFID = 2130968681;
			
			// aapt resource value: 0x7f04006a
			public const int select_dialog_item_material = 2130968682;
			
			// aapt resource value: 0x7f04006b
			public const int select_dialog_multichoice_material = 2130968683;
			
			// aapt resource value: 0x7f04006c
			public const int select_dialog_singlechoice_material = 2130968684;
			
			// aapt resource value: 0x7f04006d
			public const int Sign = 2130968685;
			
			// aapt resource value: 0x7f04006e
			public const int signature_pad_layout = 2130968686;
			
			// aapt resource value: 0x7f04006f
			public const int spinner_big_item = 2130968687;
			
			// aapt resource value: 0x7f040070
			public const int spinner_item = 2130968688;
			
			// aapt resource value: 0x7f040071
			public const int spinner_item2 = 2130968689;
			
			// aapt resource value: 0x7f040072
			public const int spinner_selected = 2130968690;
			
			// aapt resource value: 0x7f040073
			public const int SpinnerChasisLayout = 2130968691;
			
			// aapt resource value: 0x7f040074
			public const int support_simple_spinner_dropdown_item = 2130968692;
			
			// aapt resource value: 0x7f040075
			public const int tab_host = 2130968693;
			
			// aapt resource value: 0x7f040076
			public const int tanque_layout = 2130968694;
			
			// aapt resource value: 0x7f040077
			public const int Tanques_KW_layout = 2130968695;
			
			// aapt resource value: 0x7f040078
			public const int Zxing_OverlayCustom = 2130968696;
			
			// aapt resource value: 0x7f040079
			public const int zxingscanneractivitylayout = 2130968697;
			
			// aapt resource value: 0x7f04007a
			public const int zxingscannerfragmentlayout = 2130968698;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Menu {
			
			// aapt resource value: 0x7f110003
			public const int toolbar_menu = 2131820547;
			
			public const int action_menu = 2131820544;
			
			public const int menu_veracruz = 2131820545;
			
			public const int navmenu = 2131820546;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public class Mipmap {
			
			// aapt resource value: 0x7f030000
			public const int ic_launcher = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int ic_launcher2 = 2130903041;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f0d0075
			public const int alert_eliminar_inspeccion_mensaje = 2131558517;
			
			// aapt resource value: 0x7f0d0076
			public const int alert_eliminar_inspeccion_titulo = 2131558518;
			
			// aapt resource value: 0x7f0d0077
			public const int app_name_mounting = 2131558519;
			
			// aapt resource value: 0x7f0d0078
			public const int bien = 2131558520;
			
			// aapt resource value: 0x7f0d0079
			public const int capture_vin = 2131558521;
			
			// aapt resource value: 0x7f0d007a
			public const int checklist = 2131558522;
			
			// aapt resource value: 0x7f0d007b
			public const int checklist2 = 2131558523;
			
			// aapt resource value: 0x7f0d007c
			public const int clear_sign = 2131558524;
			
			// aapt resource value: 0x7f0d007d
			public const int damage = 2131558525;
			
			// aapt resource value: 0x7f0d007e
			public const int dialog_message = 2131558526;
			
			// aapt resource value: 0x7f0d007f
			public const int directorio = 2131558527;
			
			// aapt resource value: 0x7f0d0080
			public const int emptyChassis = 2131558528;
			
			// aapt resource value: 0x7f0d0081
			public const int error_connection = 2131558529;
			
			// aapt resource value: 0x7f0d0082
			public const int error_max_lenght = 2131558530;
			
			// aapt resource value: 0x7f0d0083
			public const int error_save_reception = 2131558531;
			
			// aapt resource value: 0x7f0d0084
			public const int error_vin_in_transit = 2131558532;
			
			// aapt resource value: 0x7f0d0085
			public const int exit_inspection = 2131558533;
			
			// aapt resource value: 0x7f0d0086
			public const int exit_inspection_body = 2131558534;
			
			// aapt resource value: 0x7f0d0087
			public const int generales = 2131558535;
			
			// aapt resource value: 0x7f0d0088
			public const int incompleteImages = 2131558536;
			
			// aapt resource value: 0x7f0d0089
			public const int informacion = 2131558537;
			
			// aapt resource value: 0x7f0d008a
			public const int inspeccion_eliminada = 2131558538;
			
			// aapt resource value: 0x7f0d008b
			public const int inspectionOrder = 2131558539;
			
			// aapt resource value: 0x7f0d008c
			public const int inspectionPointLoadError = 2131558540;
			
			// aapt resource value: 0x7f0d008d
			public const int inspectionProtections = 2131558541;
			
			// aapt resource value: 0x7f0d008e
			public const int inspectionType = 2131558542;
			
			// aapt resource value: 0x7f0d008f
			public const int mensaje_alerta = 2131558543;
			
			// aapt resource value: 0x7f0d0090
			public const int mensaje_alerta_confirmacion = 2131558544;
			
			// aapt resource value: 0x7f0d0091
			public const int mensaje_campos_incompletos_montaje = 2131558545;
			
			// aapt resource value: 0x7f0d0092
			public const int necesitaAjuste = 2131558546;
			
			// aapt resource value: 0x7f0d0093
			public const int networkfailure = 2131558547;
			
			// aapt resource value: 0x7f0d0094
			public const int noOrdenMessage = 2131558548;
			
			// aapt resource value: 0x7f0d0095
			public const int no_inspections_available = 2131558549;
			
			// aapt resource value: 0x7f0d0096
			public const int offline = 2131558550;
			
			// aapt resource value: 0x7f0d0097
			public const int orden_number = 2131558551;
			
			// aapt resource value: 0x7f0d0098
			public const int orden_trabajo = 2131558552;
			
			// aapt resource value: 0x7f0d0099
			public const int orderNoInspection = 2131558553;
			
			// aapt resource value: 0x7f0d009a
			public const int protectionsLoadError = 2131558554;
			
			// aapt resource value: 0x7f0d009b
			public const int savesuccess = 2131558555;
			
			// aapt resource value: 0x7f0d009c
			public const int saving = 2131558556;
			
			// aapt resource value: 0x7f0d009d
			public const int scanner = 2131558557;
			
			// aapt resource value: 0x7f0d009e
			public const int searchingMessage = 2131558558;
			
			// aapt resource value: 0x7f0d009f
			public const int sending = 2131558559;
			
			// aapt resource value: 0x7f0d00a0
			public const int sinVerificar = 2131558560;
			
			// aapt resource value: 0x7f0d00a1
			public const int successMountingSaved = 2131558561;
			
			// aapt resource value: 0x7f0d00a2
			public const int tanque = 2131558562;
			
			// aapt resource value: 0x7f0d00a3
			public const int title_popup_inspections = 2131558563;
			
			// aapt resource value: 0x7f0d00a4
			public const int unexpectedErrorMessage = 2131558564;
			
			// aapt resource value: 0x7f0d00a5
			public const int vehicleNotFound = 2131558565;
			
			// aapt resource value: 0x7f0d00a6
			public const int warning_no_connection = 2131558566;
			
			public const int AddVin = 2131558513;
			
			public const int abc_action_bar_home_description = 2131558400;
			
			public const int abc_action_bar_up_description = 2131558401;
			
			public const int abc_action_menu_overflow_description = 2131558402;
			
			public const int abc_action_mode_done = 2131558403;
			
			public const int abc_activity_chooser_view_see_all = 2131558404;
			
			public const int abc_activitychooserview_choose_application = 2131558405;
			
			public const int abc_capital_off = 2131558406;
			
			public const int abc_capital_on = 2131558407;
			
			public const int abc_font_family_body_1_material = 2131558428;
			
			public const int abc_font_family_body_2_material = 2131558429;
			
			public const int abc_font_family_button_material = 2131558430;
			
			public const int abc_font_family_caption_material = 2131558431;
			
			public const int abc_font_family_display_1_material = 2131558432;
			
			public const int abc_font_family_display_2_material = 2131558433;
			
			public const int abc_font_family_display_3_material = 2131558434;
			
			public const int abc_font_family_display_4_material = 2131558435;
			
			public const int abc_font_family_headline_material = 2131558436;
			
			public const int abc_font_family_menu_material = 2131558437;
			
			public const int abc_font_family_subhead_material = 2131558438;
			
			public const int abc_font_family_title_material = 2131558439;
			
			public const int abc_menu_alt_shortcut_label = 2131558408;
			
			public const int abc_menu_ctrl_shortcut_label = 2131558409;
			
			public const int abc_menu_delete_shortcut_label = 2131558410;
			
			public const int abc_menu_enter_shortcut_label = 2131558411;
			
			public const int abc_menu_function_shortcut_label = 2131558412;
			
			public const int abc_menu_meta_shortcut_label = 2131558413;
			
			public const int abc_menu_shift_shortcut_label = 2131558414;
			
			public const int abc_menu_space_shortcut_label = 2131558415;
			
			public const int abc_menu_sym_shortcut_label = 2131558416;
			
			public const int abc_prepend_shortcut_label = 2131558417;
			
			public const int abc_search_hint = 2131558418;
			
			public const int abc_searchview_description_clear = 2131558419;
			
			public const int abc_searchview_description_query = 2131558420;
			
			public const int abc_searchview_description_search = 2131558421;
			
			public const int abc_searchview_description_submit = 2131558422;
			
			public const int abc_searchview_description_voice = 2131558423;
			
			public const int abc_shareactionprovider_share_with = 2131558424;
			
			public const int abc_shareactionprovider_share_with_application = 2131558425;
			
			public const int abc_toolbar_collapse_description = 2131558426;
			
			public const int aceptado = 2131558498;
			
			public const int app_name = 2131558458;
			
			public const int appbar_scrolling_view_behavior = 2131558440;
			
			public const int axes = 2131558495;
			
			public const int bottom_sheet_behavior = 2131558441;
			
			public const int btnScan = 2131558463;
			
			public const int cancel_inspect = 2131558504;
			
			public const int cancel_question = 2131558505;
			
			public const int capture_carga_title = 2131558483;
			
			public const int capture_vin_title = 2131558477;
			
			public const int character_counter_content_description = 2131558442;
			
			public const int character_counter_pattern = 2131558443;
			
			public const int clear_label = 2131558503;
			
			public const int close_drawer = 2131558461;
			
			public const int code_deleted = 2131558508;
			
			public const int completedorder_error = 2131558489;
			
			public const int componentes = 2131558471;
			
			public const int componentes_error = 2131558479;
			
			public const int ctpat = 2131558472;
			
			public const int danos = 2131558473;
			
			public const int delete_code = 2131558506;
			
			public const int delete_code_dialog = 2131558507;
			
			public const int diesel = 2131558474;
			
			public const int disponibilidad_error = 2131558478;
			
			public const int disponibilidad_error_carga = 2131558484;
			
			public const int encargados = 2131558515;
			
			public const int error_conexion = 2131558464;
			
			public const int error_empty_carga = 2131558487;
			
			public const int error_empty_vin = 2131558480;
			
			public const int error_general = 2131558467;
			
			public const int error_not_available = 2131558482;
			
			public const int error_not_available_carga = 2131558488;
			
			public const int error_short_vin = 2131558481;
			
			public const int error_vacio = 2131558496;
			
			public const int evidencia = 2131558475;
			
			public const int fab_transformation_scrim_behavior = 2131558444;
			
			public const int fab_transformation_sheet_behavior = 2131558445;
			
			public const int firma = 2131558476;
			
			public const int firmas = 2131558502;
			
			public const int general = 2131558469;
			
			public const int height = 2131558492;
			
			public const int hide_bottom_view_on_scroll_behavior = 2131558446;
			
			public const int informaciónDeUnidades = 2131558516;
			
			public const int inspectionpoints_error = 2131558486;
			
			public const int length = 2131558493;
			
			public const int library_name = 2131558457;
			
			public const int line = 2131558494;
			
			public const int loading_inspection = 2131558466;
			
			public const int loading_inspection_types = 2131558465;
			
			public const int mtrl_chip_close_icon_content_description = 2131558447;
			
			public const int no_aplica = 2131558500;
			
			public const int open_drawer = 2131558460;
			
			public const int order_number = 2131558491;
			
			public const int password_toggle_content_description = 2131558448;
			
			public const int path_password_eye = 2131558449;
			
			public const int path_password_eye_mask_strike_through = 2131558450;
			
			public const int path_password_eye_mask_visible = 2131558451;
			
			public const int path_password_strike_through = 2131558452;
			
			public const int protecciones = 2131558501;
			
			public const int protection_error = 2131558485;
			
			public const int puntos_inspeccion = 2131558497;
			
			public const int rechazado = 2131558499;
			
			public const int rfid = 2131558470;
			
			public const int saveInspection = 2131558509;
			
			public const int savedComplete = 2131558511;
			
			public const int searchVin = 2131558510;
			
			public const int searchVinLoading = 2131558514;
			
			public const int search_menu_title = 2131558427;
			
			public const int signature_pad_caption_text = 2131558456;
			
			public const int signature_pad_clear_label_text = 2131558454;
			
			public const int signature_pad_prompt_text = 2131558455;
			
			public const int status_bar_notification_info_overflow = 2131558453;
			
			public const int strBottomLine = 2131558459;
			
			public const int tab_Scan = 2131558462;
			
			public const int takePictures = 2131558512;
			
			public const int type_inspection_title = 2131558468;
			
			public const int unidades = 2131558490;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
