#pragma warning disable 1591

namespace NavigationDrawer {
	
	
	/// <summary>
	///  Class containing all resources for the application
	/// </summary>
	public partial class Resource {
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f0200d7
			public const int errorsigno = 2130837719;
			
			// aapt resource value: 0x7f0200d8
			public const int flash = 2130837720;
			
			// aapt resource value: 0x7f0200d9
			public const int flash_off = 2130837721;
			
			// aapt resource value: 0x7f0200da
			public const int flash_on = 2130837722;
			
			// aapt resource value: 0x7f0200db
			public const int ic_flash_off_white_24dp = 2130837723;
			
			// aapt resource value: 0x7f0200dc
			public const int ic_flash_on_white_24dp = 2130837724;
			
			// aapt resource value: 0x7f0200dd
			public const int light_off = 2130837725;
			
			// aapt resource value: 0x7f0200de
			public const int light_on = 2130837726;
			
			// aapt resource value: 0x7f0200df
			public const int okcheck = 2130837727;
			
			// aapt resource value: 0x7f0200e0
			public const int warning = 2130837728;
			
			// aapt resource value: 0x7f020000
			public const int abc_ab_share_pack_mtrl_alpha = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int abc_action_bar_item_background_material = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int abc_btn_borderless_material = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int abc_btn_check_material = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int abc_btn_check_to_on_mtrl_000 = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int abc_btn_check_to_on_mtrl_015 = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int abc_btn_colored_material = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int abc_btn_default_mtrl_shape = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int abc_btn_radio_material = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int abc_btn_radio_to_on_mtrl_000 = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int abc_btn_radio_to_on_mtrl_015 = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int abc_btn_switch_to_on_mtrl_00001 = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int abc_btn_switch_to_on_mtrl_00012 = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int abc_cab_background_internal_bg = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int abc_cab_background_top_material = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int abc_cab_background_top_mtrl_alpha = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int abc_control_background_material = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int abc_dialog_material_background = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int abc_edit_text_material = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int abc_ic_ab_back_material = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int abc_ic_arrow_drop_right_black_24dp = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int abc_ic_clear_material = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int abc_ic_commit_search_api_mtrl_alpha = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int abc_ic_go_search_api_material = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int abc_ic_menu_copy_mtrl_am_alpha = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int abc_ic_menu_cut_mtrl_alpha = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int abc_ic_menu_overflow_material = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int abc_ic_menu_paste_mtrl_am_alpha = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int abc_ic_menu_selectall_mtrl_alpha = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int abc_ic_menu_share_mtrl_alpha = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int abc_ic_search_api_material = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int abc_ic_star_black_16dp = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int abc_ic_star_black_36dp = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int abc_ic_star_black_48dp = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int abc_ic_star_half_black_16dp = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int abc_ic_star_half_black_36dp = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int abc_ic_star_half_black_48dp = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int abc_ic_voice_search_api_material = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int abc_item_background_holo_dark = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int abc_item_background_holo_light = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int abc_list_divider_material = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int abc_list_divider_mtrl_alpha = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int abc_list_focused_holo = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int abc_list_longpressed_holo = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int abc_list_pressed_holo_dark = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int abc_list_pressed_holo_light = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int abc_list_selector_background_transition_holo_dark = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int abc_list_selector_background_transition_holo_light = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int abc_list_selector_disabled_holo_dark = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int abc_list_selector_disabled_holo_light = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int abc_list_selector_holo_dark = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int abc_list_selector_holo_light = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int abc_menu_hardkey_panel_mtrl_mult = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int abc_popup_background_mtrl_mult = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int abc_ratingbar_indicator_material = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int abc_ratingbar_material = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int abc_ratingbar_small_material = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int abc_scrubber_control_off_mtrl_alpha = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int abc_scrubber_control_to_pressed_mtrl_000 = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int abc_scrubber_control_to_pressed_mtrl_005 = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int abc_scrubber_primary_mtrl_alpha = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int abc_scrubber_track_mtrl_alpha = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int abc_seekbar_thumb_material = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int abc_seekbar_tick_mark_material = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int abc_seekbar_track_material = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int abc_spinner_mtrl_am_alpha = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int abc_spinner_textfield_background_material = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int abc_switch_thumb_material = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int abc_switch_track_mtrl_alpha = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int abc_tab_indicator_material = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int abc_tab_indicator_mtrl_alpha = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int abc_text_cursor_material = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int abc_text_select_handle_left_mtrl_dark = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int abc_text_select_handle_left_mtrl_light = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int abc_text_select_handle_middle_mtrl_dark = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int abc_text_select_handle_middle_mtrl_light = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int abc_text_select_handle_right_mtrl_dark = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int abc_text_select_handle_right_mtrl_light = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int abc_textfield_activated_mtrl_alpha = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int abc_textfield_default_mtrl_alpha = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int abc_textfield_search_activated_mtrl_alpha = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int abc_textfield_search_default_mtrl_alpha = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int abc_textfield_search_material = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int abc_vector_test = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int advertencia = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int alertdialog = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int avd_hide_password = 2130837590;
			
			// aapt resource value: 0x7f0200d1
			public const int avd_hide_password_1 = 2130837713;
			
			// aapt resource value: 0x7f0200d2
			public const int avd_hide_password_2 = 2130837714;
			
			// aapt resource value: 0x7f0200d3
			public const int avd_hide_password_3 = 2130837715;
			
			// aapt resource value: 0x7f020057
			public const int avd_show_password = 2130837591;
			
			// aapt resource value: 0x7f0200d4
			public const int avd_show_password_1 = 2130837716;
			
			// aapt resource value: 0x7f0200d5
			public const int avd_show_password_2 = 2130837717;
			
			// aapt resource value: 0x7f0200d6
			public const int avd_show_password_3 = 2130837718;
			
			// aapt resource value: 0x7f020058
			public const int background = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int beep = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int black_button = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int bottom_border = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int zalsanix_logo = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int btn_accept = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int btn_cancel = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int btn_inspeccionar_azul = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int btn_login = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int btn_solid_blue = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int btn_solid_green = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int btn_transparent = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int caja_transparente = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int camion = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int carroceria_splat = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int check = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int check2x = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int Comment = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int correcto = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int correcto2 = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int delete = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int design_bottom_navigation_item_background = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int design_fab_background = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int design_ic_visibility = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int design_ic_visibility_off = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int design_password_eye = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int design_snackbar_background = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int DialogAlert = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int edit_text_background = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int edit_text_desing = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int flashlightoff = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int flashlighton = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int grey_button = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int ic_action_attach = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int ic_action_refresh = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int ic_checkmark = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int ic_details = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public const int ic_devices_black_24dp = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int ic_down_left = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int ic_down_right = 2130837631;
			
			// aapt resource value: 0x7f020080
			public const int ic_errorstatus = 2130837632;
			
			// aapt resource value: 0x7f020081
			public const int ic_home_black_24dp = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int ic_minus = 2130837634;
			
			// aapt resource value: 0x7f020083
			public const int ic_minus_w = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int ic_mtrl_chip_checked_black = 2130837636;
			
			// aapt resource value: 0x7f020085
			public const int ic_mtrl_chip_checked_circle = 2130837637;
			
			// aapt resource value: 0x7f020086
			public const int ic_mtrl_chip_close_circle = 2130837638;
			
			// aapt resource value: 0x7f020087
			public const int ic_next = 2130837639;
			
			// aapt resource value: 0x7f020088
			public const int ic_plus = 2130837640;
			
			// aapt resource value: 0x7f020089
			public const int ic_plus_w = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public const int ic_question_answer_black_24dp = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public const int ic_scanner = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public const int ic_successstatus = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public const int ic_supervisor_account_black_24dp = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public const int ic_tab_checklist = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public const int ic_tab_info = 2130837647;
			
			// aapt resource value: 0x7f020090
			public const int ic_tab_my_schedule_selected = 2130837648;
			
			// aapt resource value: 0x7f020091
			public const int ic_tab_sign = 2130837649;
			
			// aapt resource value: 0x7f020092
			public const int ic_up_left = 2130837650;
			
			// aapt resource value: 0x7f020093
			public const int ic_up_right = 2130837651;
			
			// aapt resource value: 0x7f020094
			public const int Icon = 2130837652;
			
			// aapt resource value: 0x7f020095
			public const int icon_delete = 2130837653;
			
			// aapt resource value: 0x7f020096
			public const int icon_rfid = 2130837654;
			
			// aapt resource value: 0x7f020097
			public const int icono_camara = 2130837655;
			
			// aapt resource value: 0x7f020098
			public const int imgBg = 2130837656;
			
			// aapt resource value: 0x7f020099
			public const int layout_background = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public const int layout_border = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public const int layout_custom_layout = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public const int login_background = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public const int logo = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public const int logo_2 = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public const int logo_ive = 2130837663;
			
			// aapt resource value: 0x7f0200a0
			public const int logo_IVE_rojo = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public const int logo_ive_tracto = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public const int logo_kw = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public const int logo_kw2 = 2130837667;
			
			// aapt resource value: 0x7f0200a4
			public const int mtrl_snackbar_background = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public const int mtrl_tabs_default_indicator = 2130837669;
			
			// aapt resource value: 0x7f0200a6
			public const int navigation_empty_icon = 2130837670;
			
			// aapt resource value: 0x7f0200a7
			public const int notification_action_background = 2130837671;
			
			// aapt resource value: 0x7f0200a8
			public const int notification_bg = 2130837672;
			
			// aapt resource value: 0x7f0200a9
			public const int notification_bg_low = 2130837673;
			
			// aapt resource value: 0x7f0200aa
			public const int notification_bg_low_normal = 2130837674;
			
			// aapt resource value: 0x7f0200ab
			public const int notification_bg_low_pressed = 2130837675;
			
			// aapt resource value: 0x7f0200ac
			public const int notification_bg_normal = 2130837676;
			
			// aapt resource value: 0x7f0200ad
			public const int notification_bg_normal_pressed = 2130837677;
			
			// aapt resource value: 0x7f0200ae
			public const int notification_icon_background = 2130837678;
			
			// aapt resource value: 0x7f0200af
			public const int notification_tile_bg = 2130837679;
			
			// aapt resource value: 0x7f0200b0
			public const int notify_panel_notification_icon_bg = 2130837680;
			
			// aapt resource value: 0x7f0200b1
			public const int ok_pendiente = 2130837681;
			
			// aapt resource value: 0x7f0200b2
			public const int ok_rojo_icono = 2130837682;
			
			// aapt resource value: 0x7f0200b3
			public const int ok_verde_icono = 2130837683;
			
			// aapt resource value: 0x7f0200b4
			public const int password_icon = 2130837684;
			
			// aapt resource value: 0x7f0200b5
			public const int pencil = 2130837685;
			
			// aapt resource value: 0x7f0200b6
			public const int perno_verde = 2130837686;
			
			// aapt resource value: 0x7f0200b7
			public const int plus = 2130837687;
			
			// aapt resource value: 0x7f0200b8
			public const int rectangle_textview = 2130837688;
			
			// aapt resource value: 0x7f0200b9
			public const int red_button = 2130837689;
			
			// aapt resource value: 0x7f0200ba
			public const int rfid = 2130837690;
			
			// aapt resource value: 0x7f0200bb
			public const int roundedbg = 2130837691;
			
			// aapt resource value: 0x7f0200bc
			public const int roundedbgdark = 2130837692;
			
			// aapt resource value: 0x7f0200bd
			public const int senalRFID = 2130837693;
			
			// aapt resource value: 0x7f0200be
			public const int signature_pad_background = 2130837694;
			
			// aapt resource value: 0x7f0200bf
			public const int slide_bg = 2130837695;
			
			// aapt resource value: 0x7f0200c0
			public const int spinner_arrow = 2130837696;
			
			// aapt resource value: 0x7f0200c1
			public const int spinner_icon = 2130837697;
			
			// aapt resource value: 0x7f0200c2
			public const int splash = 2130837698;
			
			// aapt resource value: 0x7f0200c3
			public const int submenu_icon_carroceria = 2130837699;
			
			// aapt resource value: 0x7f0200c4
			public const int submenu_icon_checklist = 2130837700;
			
			// aapt resource value: 0x7f0200c5
			public const int submenu_icon_firma = 2130837701;
			
			// aapt resource value: 0x7f0200c6
			public const int submenu_icon_info = 2130837702;
			
			// aapt resource value: 0x7f0200c7
			public const int sync = 2130837703;
			
			// aapt resource value: 0x7f0200c8
			public const int tab_background = 2130837704;
			
			// aapt resource value: 0x7f0200c9
			public const int tab_background_selected = 2130837705;
			
			// aapt resource value: 0x7f0200ca
			public const int tab_background_unselected = 2130837706;
			
			// aapt resource value: 0x7f0200cb
			public const int tab_selector = 2130837707;
			
			// aapt resource value: 0x7f0200cc
			public const int tooltip_frame_dark = 2130837708;
			
			// aapt resource value: 0x7f0200cd
			public const int tooltip_frame_light = 2130837709;
			
			// aapt resource value: 0x7f0200ce
			public const int user_icon = 2130837710;
			
			// aapt resource value: 0x7f0200cf
			public const int notification_template_icon_bg = 2130837711;
			
			// aapt resource value: 0x7f0200d0
			public const int notification_template_icon_low_bg = 2130837712;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f0a01ba
			public const int BtnAccept = 2131362234;
			
			// aapt resource value: 0x7f0a01bb
			public const int BtnCancel = 2131362235;
			
			// aapt resource value: 0x7f0a01bc
			public const int BtnClose = 2131362236;
			
			// aapt resource value: 0x7f0a01bd
			public const int BtnSave = 2131362237;
			
			// aapt resource value: 0x7f0a01be
			public const int Foto1 = 2131362238;
			
			// aapt resource value: 0x7f0a01bf
			public const int Foto2 = 2131362239;
			
			// aapt resource value: 0x7f0a01c0
			public const int Foto3 = 2131362240;
			
			// aapt resource value: 0x7f0a01c1
			public const int ImgPreview1 = 2131362241;
			
			// aapt resource value: 0x7f0a01c2
			public const int ImgPreview2 = 2131362242;
			
			// aapt resource value: 0x7f0a01c3
			public const int ImgPreview3 = 2131362243;
			
			// aapt resource value: 0x7f0a01c4
			public const int ImgPreview4 = 2131362244;
			
			// aapt resource value: 0x7f0a01c5
			public const int ImgPreview5 = 2131362245;
			
			// aapt resource value: 0x7f0a01c6
			public const int ImgPreview6 = 2131362246;
			
			// aapt resource value: 0x7f0a01c7
			public const int ImgPreview7 = 2131362247;
			
			// aapt resource value: 0x7f0a01c8
			public const int ImgPreview8 = 2131362248;
			
			// aapt resource value: 0x7f0a01c9
			public const int ImgRemovidos1 = 2131362249;
			
			// aapt resource value: 0x7f0a01ca
			public const int ImgRemovidos2 = 2131362250;
			
			// aapt resource value: 0x7f0a01cb
			public const int ImgRemovidos3 = 2131362251;
			
			// aapt resource value: 0x7f0a01cc
			public const int ListUnidad = 2131362252;
			
			// aapt resource value: 0x7f0a01cd
			public const int ListViewMontaje = 2131362253;
			
			// aapt resource value: 0x7f0a01ce
			public const int SeekInspectionCode = 2131362254;
			
			// aapt resource value: 0x7f0a01cf
			public const int TvHeader = 2131362255;
			
			// aapt resource value: 0x7f0a01d0
			public const int TvMessage = 2131362256;
			
			// aapt resource value: 0x7f0a01d1
			public const int acceptSpinner = 2131362257;
			
			// aapt resource value: 0x7f0a01d2
			public const int acceptSpinnerTxt = 2131362258;
			
			// aapt resource value: 0x7f0a01d3
			public const int addComentBtn = 2131362259;
			
			// aapt resource value: 0x7f0a01d4
			public const int areaList = 2131362260;
			
			// aapt resource value: 0x7f0a01d5
			public const int areasAutoComplete = 2131362261;
			
			// aapt resource value: 0x7f0a01d6
			public const int btnAccept = 2131362262;
			
			// aapt resource value: 0x7f0a01d7
			public const int btnAdd = 2131362263;
			
			// aapt resource value: 0x7f0a01d8
			public const int btnCamera = 2131362264;
			
			// aapt resource value: 0x7f0a01d9
			public const int btnCancel = 2131362265;
			
			// aapt resource value: 0x7f0a01da
			public const int btnCancelarPopUp = 2131362266;
			
			// aapt resource value: 0x7f0a01db
			public const int btnEliminarPopUp = 2131362267;
			
			// aapt resource value: 0x7f0a01dc
			public const int btnFlash = 2131362268;
			
			// aapt resource value: 0x7f0a01dd
			public const int btnLogin = 2131362269;
			
			// aapt resource value: 0x7f0a01de
			public const int btnNO = 2131362270;
			
			// aapt resource value: 0x7f0a01df
			public const int btnOk = 2131362271;
			
			// aapt resource value: 0x7f0a01e0
			public const int btnSalir = 2131362272;
			
			// aapt resource value: 0x7f0a01e1
			public const int btn_TakePicture = 2131362273;
			
			// aapt resource value: 0x7f0a01e2
			public const int btn_cancelCarga = 2131362274;
			
			// aapt resource value: 0x7f0a01e3
			public const int btn_nextCarga = 2131362275;
			
			// aapt resource value: 0x7f0a01e4
			public const int btn_nextProteccion = 2131362276;
			
			// aapt resource value: 0x7f0a01e5
			public const int btn_scanCarga = 2131362277;
			
			// aapt resource value: 0x7f0a01e6
			public const int btnflash = 2131362278;
			
			// aapt resource value: 0x7f0a01e7
			public const int button1 = 2131362279;
			
			// aapt resource value: 0x7f0a01e8
			public const int button2 = 2131362280;
			
			// aapt resource value: 0x7f0a01e9
			public const int buttonClean = 2131362281;
			
			// aapt resource value: 0x7f0a01ea
			public const int cancel = 2131362282;
			
			// aapt resource value: 0x7f0a01eb
			public const int cancelBtn = 2131362283;
			
			// aapt resource value: 0x7f0a01ec
			public const int cancelComentBtn = 2131362284;
			
			// aapt resource value: 0x7f0a01ed
			public const int cap_der_1 = 2131362285;
			
			// aapt resource value: 0x7f0a01ee
			public const int cap_der_2 = 2131362286;
			
			// aapt resource value: 0x7f0a01ef
			public const int cap_izq_1 = 2131362287;
			
			// aapt resource value: 0x7f0a01f0
			public const int cap_izq_2 = 2131362288;
			
			// aapt resource value: 0x7f0a01f1
			public const int checkBox = 2131362289;
			
			// aapt resource value: 0x7f0a01f2
			public const int checkListViewExt = 2131362290;
			
			// aapt resource value: 0x7f0a01f3
			public const int checkListViewInt = 2131362291;
			
			// aapt resource value: 0x7f0a01f4
			public const int checkProteccion = 2131362292;
			
			// aapt resource value: 0x7f0a01f5
			public const int check_der1 = 2131362293;
			
			// aapt resource value: 0x7f0a01f6
			public const int check_der2 = 2131362294;
			
			// aapt resource value: 0x7f0a01f7
			public const int check_izq1 = 2131362295;
			
			// aapt resource value: 0x7f0a01f8
			public const int check_izq2 = 2131362296;
			
			// aapt resource value: 0x7f0a01f9
			public const int comentarioBox = 2131362297;
			
			// aapt resource value: 0x7f0a01fa
			public const int comentario_button = 2131362298;
			
			// aapt resource value: 0x7f0a01fb
			public const int comment = 2131362299;
			
			// aapt resource value: 0x7f0a01fc
			public const int commentTxt = 2131362300;
			
			// aapt resource value: 0x7f0a01fd
			public const int content_frame = 2131362301;
			
			// aapt resource value: 0x7f0a01fe
			public const int cuadef1 = 2131362302;
			
			// aapt resource value: 0x7f0a01ff
			public const int cuadef2 = 2131362303;
			
			// aapt resource value: 0x7f0a0200
			public const int damageList = 2131362304;
			
			// aapt resource value: 0x7f0a0201
			public const int damages_list = 2131362305;
			
			// aapt resource value: 0x7f0a0202
			public const int danosAutoComplete = 2131362306;
			
			// aapt resource value: 0x7f0a0203
			public const int deflector_text = 2131362307;
			
			// aapt resource value: 0x7f0a0204
			public const int deleteDamagesButton = 2131362308;
			
			// aapt resource value: 0x7f0a0205
			public const int descripcionCheckMontaje = 2131362309;
			
			// aapt resource value: 0x7f0a0206
			public const int descripcionPlanView = 2131362310;
			
			// aapt resource value: 0x7f0a0207
			public const int dialgh_certificado_error_button = 2131362311;
			
			// aapt resource value: 0x7f0a0208
			public const int dialgh_certificado_success_button = 2131362312;
			
			// aapt resource value: 0x7f0a0209
			public const int ed_altura = 2131362313;
			
			// aapt resource value: 0x7f0a020a
			public const int ed_comment = 2131362314;
			
			// aapt resource value: 0x7f0a020b
			public const int ed_largo = 2131362315;
			
			// aapt resource value: 0x7f0a020c
			public const int ed_linea = 2131362316;
			
			// aapt resource value: 0x7f0a020d
			public const int ed_quantity = 2131362317;
			
			// aapt resource value: 0x7f0a020e
			public const int editDamagesButton = 2131362318;
			
			// aapt resource value: 0x7f0a020f
			public const int editText1 = 2131362319;
			
			// aapt resource value: 0x7f0a0210
			public const int ejes_text = 2131362320;
			
			// aapt resource value: 0x7f0a0211
			public const int etPass = 2131362321;
			
			// aapt resource value: 0x7f0a0212
			public const int etUser = 2131362322;
			
			// aapt resource value: 0x7f0a0213
			public const int flashButton = 2131362323;
			
			// aapt resource value: 0x7f0a0214
			public const int flechas_text = 2131362324;
			
			// aapt resource value: 0x7f0a0215
			public const int frenos_text = 2131362325;
			
			// aapt resource value: 0x7f0a0216
			public const int generales_et_comment = 2131362326;
			
			// aapt resource value: 0x7f0a0217
			public const int generales_et_km = 2131362327;
			
			// aapt resource value: 0x7f0a0218
			public const int generales_et_modelo = 2131362328;
			
			// aapt resource value: 0x7f0a0219
			public const int generales_et_numMotor = 2131362329;
			
			// aapt resource value: 0x7f0a021a
			public const int generales_et_vin = 2131362330;
			
			// aapt resource value: 0x7f0a021b
			public const int generales_spinner_color = 2131362331;
			
			// aapt resource value: 0x7f0a021c
			public const int guardSignTxt = 2131362332;
			
			// aapt resource value: 0x7f0a021d
			public const int guardTxt = 2131362333;
			
			// aapt resource value: 0x7f0a021e
			public const int imageView1 = 2131362334;
			
			// aapt resource value: 0x7f0a021f
			public const int imagealert = 2131362335;
			
			// aapt resource value: 0x7f0a0220
			public const int imgFotoPopUp = 2131362336;
			
			// aapt resource value: 0x7f0a0221
			public const int imgProy1 = 2131362337;
			
			// aapt resource value: 0x7f0a0222
			public const int imgProy2 = 2131362338;
			
			// aapt resource value: 0x7f0a0223
			public const int imgProy3 = 2131362339;
			
			// aapt resource value: 0x7f0a0224
			public const int imgProy4 = 2131362340;
			
			// aapt resource value: 0x7f0a0225
			public const int insName = 2131362341;
			
			// aapt resource value: 0x7f0a0226
			public const int insSignTxt = 2131362342;
			
			// aapt resource value: 0x7f0a0227
			public const int inspName = 2131362343;
			
			// aapt resource value: 0x7f0a0228
			public const int instruccionesEspecialesText = 2131362344;
			
			// aapt resource value: 0x7f0a0229
			public const int itemName = 2131362345;
			
			// aapt resource value: 0x7f0a022a
			public const int layoutInspection = 2131362346;
			
			// aapt resource value: 0x7f0a022b
			public const int listView1 = 2131362347;
			
			// aapt resource value: 0x7f0a022c
			public const int listView2 = 2131362348;
			
			// aapt resource value: 0x7f0a022d
			public const int lstItems = 2131362349;
			
			// aapt resource value: 0x7f0a022e
			public const int luces_text = 2131362350;
			
			// aapt resource value: 0x7f0a022f
			public const int masButton = 2131362351;
			
			// aapt resource value: 0x7f0a0230
			public const int mbsCheckList = 2131362352;
			
			// aapt resource value: 0x7f0a0231
			public const int med_der_2 = 2131362353;
			
			// aapt resource value: 0x7f0a0232
			public const int med_dert_1 = 2131362354;
			
			// aapt resource value: 0x7f0a0233
			public const int med_izq_1 = 2131362355;
			
			// aapt resource value: 0x7f0a0234
			public const int med_izq_2 = 2131362356;
			
			// aapt resource value: 0x7f0a0235
			public const int menosButton = 2131362357;
			
			// aapt resource value: 0x7f0a0236
			public const int nav_fotos = 2131362358;
			
			// aapt resource value: 0x7f0a0237
			public const int nav_logOut = 2131362359;
			
			// aapt resource value: 0x7f0a0238
			public const int nav_traslados = 2131362360;
			
			// aapt resource value: 0x7f0a0239
			public const int navigation_view = 2131362361;
			
			// aapt resource value: 0x7f0a023a
			public const int next = 2131362362;
			
			// aapt resource value: 0x7f0a023b
			public const int noOrdenEditText = 2131362363;
			
			// aapt resource value: 0x7f0a023c
			public const int number_textview = 2131362364;
			
			// aapt resource value: 0x7f0a023d
			public const int opeName = 2131362365;
			
			// aapt resource value: 0x7f0a023e
			public const int opeSignTxt = 2131362366;
			
			// aapt resource value: 0x7f0a023f
			public const int opeTxt = 2131362367;
			
			// aapt resource value: 0x7f0a0240
			public const int perno_text = 2131362368;
			
			// aapt resource value: 0x7f0a0241
			public const int popUpMessage = 2131362369;
			
			// aapt resource value: 0x7f0a0242
			public const int popUpNODialogButton = 2131362370;
			
			// aapt resource value: 0x7f0a0243
			public const int popUpOKButtonMessage = 2131362371;
			
			// aapt resource value: 0x7f0a0244
			public const int principalLayout = 2131362372;
			
			// aapt resource value: 0x7f0a0245
			public const int radioNo = 2131362373;
			
			// aapt resource value: 0x7f0a0246
			public const int radioNoAplica = 2131362374;
			
			// aapt resource value: 0x7f0a0247
			public const int radioSi = 2131362375;
			
			// aapt resource value: 0x7f0a0248
			public const int recibe = 2131362376;
			
			// aapt resource value: 0x7f0a0249
			public const int recibeSignTxt = 2131362377;
			
			// aapt resource value: 0x7f0a024a
			public const int recibeTxt = 2131362378;
			
			// aapt resource value: 0x7f0a024b
			public const int save = 2131362379;
			
			// aapt resource value: 0x7f0a024c
			public const int saveButton = 2131362380;
			
			// aapt resource value: 0x7f0a024d
			public const int scanvin = 2131362381;
			
			// aapt resource value: 0x7f0a024e
			public const int search_1 = 2131362382;
			
			// aapt resource value: 0x7f0a024f
			public const int search_2 = 2131362383;
			
			// aapt resource value: 0x7f0a0250
			public const int search_check2 = 2131362384;
			
			// aapt resource value: 0x7f0a0251
			public const int seveList = 2131362385;
			
			// aapt resource value: 0x7f0a0252
			public const int sigInspector = 2131362386;
			
			// aapt resource value: 0x7f0a0253
			public const int sig_btn = 2131362387;
			
			// aapt resource value: 0x7f0a0254
			public const int signatureGuard = 2131362388;
			
			// aapt resource value: 0x7f0a0255
			public const int signatureIns = 2131362389;
			
			// aapt resource value: 0x7f0a0256
			public const int signatureOpe = 2131362390;
			
			// aapt resource value: 0x7f0a0257
			public const int signatureRecib = 2131362391;
			
			// aapt resource value: 0x7f0a0258
			public const int spin_tipo_tanque = 2131362392;
			
			// aapt resource value: 0x7f0a0259
			public const int spinnerChasis = 2131362393;
			
			// aapt resource value: 0x7f0a025a
			public const int spinnerCombustible = 2131362394;
			
			// aapt resource value: 0x7f0a025b
			public const int spinnerTextItem = 2131362395;
			
			// aapt resource value: 0x7f0a025c
			public const int spinnerTipoTraslado = 2131362396;
			
			// aapt resource value: 0x7f0a025d
			public const int spinner_ejes = 2131362397;
			
			// aapt resource value: 0x7f0a025e
			public const int takePhotoBtn = 2131362398;
			
			// aapt resource value: 0x7f0a025f
			public const int takePicture = 2131362399;
			
			// aapt resource value: 0x7f0a0260
			public const int takePictureR = 2131362400;
			
			// aapt resource value: 0x7f0a0261
			public const int tanqueDef = 2131362401;
			
			// aapt resource value: 0x7f0a0262
			public const int textAlertMessage = 2131362402;
			
			// aapt resource value: 0x7f0a0263
			public const int textEpc = 2131362403;
			
			// aapt resource value: 0x7f0a0264
			public const int textHeaderAlert = 2131362404;
			
			// aapt resource value: 0x7f0a0265
			public const int textInspectorName = 2131362405;
			
			// aapt resource value: 0x7f0a0266
			public const int textMessage = 2131362406;
			
			// aapt resource value: 0x7f0a0267
			public const int textObservaciones = 2131362407;
			
			// aapt resource value: 0x7f0a0268
			public const int textView = 2131362408;
			
			// aapt resource value: 0x7f0a0269
			public const int textViewListaDealer = 2131362409;
			
			// aapt resource value: 0x7f0a026a
			public const int textViewListaVin = 2131362410;
			
			// aapt resource value: 0x7f0a026b
			public const int tipoMontaje_text = 2131362411;
			
			// aapt resource value: 0x7f0a026c
			public const int title_comment = 2131362412;
			
			// aapt resource value: 0x7f0a026d
			public const int toolbar_default = 2131362413;
			
			// aapt resource value: 0x7f0a026e
			public const int toolbar_menu_accesorios = 2131362414;
			
			// aapt resource value: 0x7f0a026f
			public const int toolbar_menu_camion = 2131362415;
			
			// aapt resource value: 0x7f0a0270
			public const int tornillo_j_text = 2131362416;
			
			// aapt resource value: 0x7f0a0271
			public const int tornillo_u_text = 2131362417;
			
			// aapt resource value: 0x7f0a0272
			public const int tvCantidad = 2131362418;
			
			// aapt resource value: 0x7f0a0273
			public const int tv_Ok = 2131362419;
			
			// aapt resource value: 0x7f0a0274
			public const int tv_Severity_Range = 2131362420;
			
			// aapt resource value: 0x7f0a0275
			public const int tv_cancelar = 2131362421;
			
			// aapt resource value: 0x7f0a0276
			public const int tv_inspection_code = 2131362422;
			
			// aapt resource value: 0x7f0a0277
			public const int tv_mensaje = 2131362423;
			
			// aapt resource value: 0x7f0a0278
			public const int tv_titulo = 2131362424;
			
			// aapt resource value: 0x7f0a0279
			public const int txtMensajeText = 2131362425;
			
			// aapt resource value: 0x7f0a027a
			public const int txtNumeroCheck = 2131362426;
			
			// aapt resource value: 0x7f0a027b
			public const int txtStatusCheck = 2131362427;
			
			// aapt resource value: 0x7f0a027c
			public const int txtTittleSuspect = 2131362428;
			
			// aapt resource value: 0x7f0a027d
			public const int txtVersion = 2131362429;
			
			// aapt resource value: 0x7f0a027e
			public const int txt_Numero = 2131362430;
			
			// aapt resource value: 0x7f0a027f
			public const int txt_color = 2131362431;
			
			// aapt resource value: 0x7f0a0280
			public const int txt_km = 2131362432;
			
			// aapt resource value: 0x7f0a0281
			public const int txt_modelo = 2131362433;
			
			// aapt resource value: 0x7f0a0282
			public const int txtmensaje = 2131362434;
			
			// aapt resource value: 0x7f0a0283
			public const int txttitle = 2131362435;
			
			// aapt resource value: 0x7f0a0284
			public const int txtvin = 2131362436;
			
			// aapt resource value: 0x7f0a0285
			public const int user_textview = 2131362437;
			
			// aapt resource value: 0x7f0a0286
			public const int viewpager = 2131362438;
			
			// aapt resource value: 0x7f0a0287
			public const int vin_Editext = 2131362439;
			
			// aapt resource value: 0x7f0a0288
			public const int wrongLogin = 2131362440;
			
			// aapt resource value: 0x7f0a0039
			public const int ALT = 2131361849;
			
			// aapt resource value: 0x7f0a003a
			public const int CTRL = 2131361850;
			
			// aapt resource value: 0x7f0a003b
			public const int FUNCTION = 2131361851;
			
			// aapt resource value: 0x7f0a0135
			public const int HomeFrameLayout = 2131362101;
			
			// aapt resource value: 0x7f0a00e1
			public const int InstEspeciales = 2131362017;
			
			// aapt resource value: 0x7f0a00b8
			public const int ItemLayout = 2131361976;
			
			// aapt resource value: 0x7f0a016c
			public const int LvTags = 2131362156;
			
			// aapt resource value: 0x7f0a003c
			public const int META = 2131361852;
			
			// aapt resource value: 0x7f0a0131
			public const int NoVersion = 2131362097;
			
			// aapt resource value: 0x7f0a00de
			public const int NombreEncargado = 2131362014;
			
			// aapt resource value: 0x7f0a0176
			public const int Principal = 2131362166;
			
			// aapt resource value: 0x7f0a010d
			public const int Quantity = 2131362061;
			
			// aapt resource value: 0x7f0a003d
			public const int SHIFT = 2131361853;
			
			// aapt resource value: 0x7f0a003e
			public const int SYM = 2131361854;
			
			// aapt resource value: 0x7f0a0126
			public const int TvTagUii = 2131362086;
			
			// aapt resource value: 0x7f0a00bd
			public const int aceptarButton = 2131361981;
			
			// aapt resource value: 0x7f0a00a0
			public const int aceptarComentario = 2131361952;
			
			// aapt resource value: 0x7f0a013d
			public const int action0 = 2131362109;
			
			// aapt resource value: 0x7f0a01b5
			public const int action_attach = 2131362229;
			
			// aapt resource value: 0x7f0a008d
			public const int action_bar = 2131361933;
			
			// aapt resource value: 0x7f0a0001
			public const int action_bar_activity_content = 2131361793;
			
			// aapt resource value: 0x7f0a008c
			public const int action_bar_container = 2131361932;
			
			// aapt resource value: 0x7f0a0088
			public const int action_bar_root = 2131361928;
			
			// aapt resource value: 0x7f0a0002
			public const int action_bar_spinner = 2131361794;
			
			// aapt resource value: 0x7f0a006a
			public const int action_bar_subtitle = 2131361898;
			
			// aapt resource value: 0x7f0a0069
			public const int action_bar_title = 2131361897;
			
			// aapt resource value: 0x7f0a013a
			public const int action_container = 2131362106;
			
			// aapt resource value: 0x7f0a008e
			public const int action_context_bar = 2131361934;
			
			// aapt resource value: 0x7f0a0141
			public const int action_divider = 2131362113;
			
			// aapt resource value: 0x7f0a013b
			public const int action_image = 2131362107;
			
			// aapt resource value: 0x7f0a0003
			public const int action_menu_divider = 2131361795;
			
			// aapt resource value: 0x7f0a0004
			public const int action_menu_presenter = 2131361796;
			
			// aapt resource value: 0x7f0a008a
			public const int action_mode_bar = 2131361930;
			
			// aapt resource value: 0x7f0a0089
			public const int action_mode_bar_stub = 2131361929;
			
			// aapt resource value: 0x7f0a006b
			public const int action_mode_close_button = 2131361899;
			
			// aapt resource value: 0x7f0a01b4
			public const int action_refresh = 2131362228;
			
			// aapt resource value: 0x7f0a013c
			public const int action_text = 2131362108;
			
			// aapt resource value: 0x7f0a014a
			public const int actions = 2131362122;
			
			// aapt resource value: 0x7f0a006c
			public const int activity_chooser_view_content = 2131361900;
			
			// aapt resource value: 0x7f0a002e
			public const int add = 2131361838;
			
			// aapt resource value: 0x7f0a010b
			public const int addComment = 2131362059;
			
			// aapt resource value: 0x7f0a010e
			public const int addQ = 2131362062;
			
			// aapt resource value: 0x7f0a007f
			public const int alertTitle = 2131361919;
			
			// aapt resource value: 0x7f0a0064
			public const int all = 2131361892;
			
			// aapt resource value: 0x7f0a003f
			public const int always = 2131361855;
			
			// aapt resource value: 0x7f0a00a1
			public const int app_bar = 2131361953;
			
			// aapt resource value: 0x7f0a0065
			public const int async = 2131361893;
			
			// aapt resource value: 0x7f0a004d
			public const int auto = 2131361869;
			
			// aapt resource value: 0x7f0a00f9
			public const int autoCompleteTextView1 = 2131362041;
			
			// aapt resource value: 0x7f0a00fc
			public const int autoCompleteTextView2 = 2131362044;
			
			// aapt resource value: 0x7f0a018c
			public const int background_image = 2131362188;
			
			// aapt resource value: 0x7f0a0036
			public const int beginning = 2131361846;
			
			// aapt resource value: 0x7f0a0066
			public const int blocking = 2131361894;
			
			// aapt resource value: 0x7f0a0044
			public const int bottom = 2131361860;
			
			// aapt resource value: 0x7f0a00a3
			public const int browser_actions_header_text = 2131361955;
			
			// aapt resource value: 0x7f0a00a5
			public const int browser_actions_menu_item_icon = 2131361957;
			
			// aapt resource value: 0x7f0a00a6
			public const int browser_actions_menu_item_text = 2131361958;
			
			// aapt resource value: 0x7f0a00a4
			public const int browser_actions_menu_items = 2131361956;
			
			// aapt resource value: 0x7f0a00a2
			public const int browser_actions_menu_view = 2131361954;
			
			// aapt resource value: 0x7f0a0139
			public const int btnAceptar = 2131362105;
			
			// aapt resource value: 0x7f0a0150
			public const int btnBorrar = 2131362128;
			
			// aapt resource value: 0x7f0a00e4
			public const int btnCancelar = 2131362020;
			
			// aapt resource value: 0x7f0a014f
			public const int btnCerrar = 2131362127;
			
			// aapt resource value: 0x7f0a016e
			public const int btnClear = 2131362158;
			
			// aapt resource value: 0x7f0a0174
			public const int btnGraudarRFID = 2131362164;
			
			// aapt resource value: 0x7f0a00e3
			public const int btnGuardar = 2131362019;
			
			// aapt resource value: 0x7f0a0175
			public const int btnSalirRfid = 2131362165;
			
			// aapt resource value: 0x7f0a016d
			public const int btnScan = 2131362157;
			
			// aapt resource value: 0x7f0a00f7
			public const int btnSiguiente = 2131362039;
			
			// aapt resource value: 0x7f0a0124
			public const int btn_add_new = 2131362084;
			
			// aapt resource value: 0x7f0a00bf
			public const int btn_agregar = 2131361983;
			
			// aapt resource value: 0x7f0a0107
			public const int btn_cancel = 2131362055;
			
			// aapt resource value: 0x7f0a00a8
			public const int btn_cancelar = 2131361960;
			
			// aapt resource value: 0x7f0a018b
			public const int btn_container = 2131362187;
			
			// aapt resource value: 0x7f0a00aa
			public const int btn_continuar = 2131361962;
			
			// aapt resource value: 0x7f0a0168
			public const int btn_continue = 2131362152;
			
			// aapt resource value: 0x7f0a00a9
			public const int btn_escanear = 2131361961;
			
			// aapt resource value: 0x7f0a00ac
			public const int btn_next = 2131361964;
			
			// aapt resource value: 0x7f0a0108
			public const int btn_save = 2131362056;
			
			// aapt resource value: 0x7f0a00d5
			public const int btn_take_photo = 2131362005;
			
			// aapt resource value: 0x7f0a00da
			public const int btn_take_photoR = 2131362010;
			
			// aapt resource value: 0x7f0a016b
			public const int btn_terminar = 2131362155;
			
			// aapt resource value: 0x7f0a0130
			public const int btnlogin = 2131362096;
			
			// aapt resource value: 0x7f0a0120
			public const int btnsiguiente = 2131362080;
			
			// aapt resource value: 0x7f0a0072
			public const int buttonPanel = 2131361906;
			
			// aapt resource value: 0x7f0a01b0
			public const int buttonZxingFlash = 2131362224;
			
			// aapt resource value: 0x7f0a013e
			public const int cancel_action = 2131362110;
			
			// aapt resource value: 0x7f0a00bc
			public const int cancelarButton = 2131361980;
			
			// aapt resource value: 0x7f0a009f
			public const int cancelarComentario = 2131361951;
			
			// aapt resource value: 0x7f0a0196
			public const int cap_der = 2131362198;
			
			// aapt resource value: 0x7f0a019f
			public const int cap_der1 = 2131362207;
			
			// aapt resource value: 0x7f0a01a5
			public const int cap_der2 = 2131362213;
			
			// aapt resource value: 0x7f0a0199
			public const int cap_izq = 2131362201;
			
			// aapt resource value: 0x7f0a01a2
			public const int cap_izq1 = 2131362210;
			
			// aapt resource value: 0x7f0a01a8
			public const int cap_izq2 = 2131362216;
			
			// aapt resource value: 0x7f0a018e
			public const int caption = 2131362190;
			
			// aapt resource value: 0x7f0a00a7
			public const int carga = 2131361959;
			
			// aapt resource value: 0x7f0a004c
			public const int center = 2131361868;
			
			// aapt resource value: 0x7f0a0051
			public const int center_horizontal = 2131361873;
			
			// aapt resource value: 0x7f0a0052
			public const int center_vertical = 2131361874;
			
			// aapt resource value: 0x7f0a0109
			public const int checkBox1 = 2131362057;
			
			// aapt resource value: 0x7f0a0116
			public const int checkBoxCtpat = 2131362070;
			
			// aapt resource value: 0x7f0a01a4
			public const int checkCapDerDos = 2131362212;
			
			// aapt resource value: 0x7f0a019e
			public const int checkCapDerUno = 2131362206;
			
			// aapt resource value: 0x7f0a01a7
			public const int checkCapIzqDos = 2131362215;
			
			// aapt resource value: 0x7f0a01a1
			public const int checkCapIzqUno = 2131362209;
			
			// aapt resource value: 0x7f0a0086
			public const int checkbox = 2131361926;
			
			// aapt resource value: 0x7f0a0146
			public const int chronometer = 2131362118;
			
			// aapt resource value: 0x7f0a0191
			public const int clear_label = 2131362193;
			
			// aapt resource value: 0x7f0a0061
			public const int clip_horizontal = 2131361889;
			
			// aapt resource value: 0x7f0a0062
			public const int clip_vertical = 2131361890;
			
			// aapt resource value: 0x7f0a010a
			public const int code = 2131362058;
			
			// aapt resource value: 0x7f0a0117
			public const int codeCtpat = 2131362071;
			
			// aapt resource value: 0x7f0a0040
			public const int collapseActionView = 2131361856;
			
			// aapt resource value: 0x7f0a0171
			public const int comboChasis = 2131362161;
			
			// aapt resource value: 0x7f0a0173
			public const int comboCombustible = 2131362163;
			
			// aapt resource value: 0x7f0a0172
			public const int comboTraslado = 2131362162;
			
			// aapt resource value: 0x7f0a009e
			public const int comentarioText = 2131361950;
			
			// aapt resource value: 0x7f0a00d6
			public const int compRev = 2131362006;
			
			// aapt resource value: 0x7f0a00c2
			public const int container = 2131361986;
			
			// aapt resource value: 0x7f0a0082
			public const int content = 2131361922;
			
			// aapt resource value: 0x7f0a01b1
			public const int contentFrame = 2131362225;
			
			// aapt resource value: 0x7f0a0075
			public const int contentPanel = 2131361909;
			
			// aapt resource value: 0x7f0a00c3
			public const int coordinator = 2131361987;
			
			// aapt resource value: 0x7f0a007c
			public const int custom = 2131361916;
			
			// aapt resource value: 0x7f0a007b
			public const int customPanel = 2131361915;
			
			// aapt resource value: 0x7f0a008b
			public const int decor_content_parent = 2131361931;
			
			// aapt resource value: 0x7f0a006f
			public const int default_activity_button = 2131361903;
			
			// aapt resource value: 0x7f0a019d
			public const int deflector = 2131362205;
			
			// aapt resource value: 0x7f0a0111
			public const int delete_btn = 2131362065;
			
			// aapt resource value: 0x7f0a0118
			public const int descripcionProteccionTextView = 2131362072;
			
			// aapt resource value: 0x7f0a00c5
			public const int design_bottom_sheet = 2131361989;
			
			// aapt resource value: 0x7f0a00ca
			public const int design_menu_item_action_area = 2131361994;
			
			// aapt resource value: 0x7f0a00c9
			public const int design_menu_item_action_area_stub = 2131361993;
			
			// aapt resource value: 0x7f0a00c8
			public const int design_menu_item_text = 2131361992;
			
			// aapt resource value: 0x7f0a00c7
			public const int design_navigation_view = 2131361991;
			
			// aapt resource value: 0x7f0a00bb
			public const int dialogSubTitle = 2131361979;
			
			// aapt resource value: 0x7f0a009d
			public const int dialogTitle = 2131361949;
			
			// aapt resource value: 0x7f0a0027
			public const int disableHome = 2131361831;
			
			// aapt resource value: 0x7f0a0123
			public const int divider = 2131362083;
			
			// aapt resource value: 0x7f0a0133
			public const int drawer_layout = 2131362099;
			
			// aapt resource value: 0x7f0a0165
			public const int ed_kilometraje = 2131362149;
			
			// aapt resource value: 0x7f0a015f
			public const int ed_modelo = 2131362143;
			
			// aapt resource value: 0x7f0a0161
			public const int ed_no_motor = 2131362145;
			
			// aapt resource value: 0x7f0a0158
			public const int editComentario = 2131362136;
			
			// aapt resource value: 0x7f0a00f0
			public const int editDeflector = 2131362032;
			
			// aapt resource value: 0x7f0a00f2
			public const int editEjes = 2131362034;
			
			// aapt resource value: 0x7f0a00f1
			public const int editFlechas = 2131362033;
			
			// aapt resource value: 0x7f0a00ee
			public const int editFrenos = 2131362030;
			
			// aapt resource value: 0x7f0a00f3
			public const int editHeight = 2131362035;
			
			// aapt resource value: 0x7f0a00f4
			public const int editLength = 2131362036;
			
			// aapt resource value: 0x7f0a00f5
			public const int editLine = 2131362037;
			
			// aapt resource value: 0x7f0a00ef
			public const int editLuces = 2131362031;
			
			// aapt resource value: 0x7f0a00e2
			public const int editObservaciones = 2131362018;
			
			// aapt resource value: 0x7f0a00eb
			public const int editPerno = 2131362027;
			
			// aapt resource value: 0x7f0a00e9
			public const int editTipoMontaje = 2131362025;
			
			// aapt resource value: 0x7f0a00ec
			public const int editTornilloJ = 2131362028;
			
			// aapt resource value: 0x7f0a00ed
			public const int editTornilloU = 2131362029;
			
			// aapt resource value: 0x7f0a015a
			public const int editVin = 2131362138;
			
			// aapt resource value: 0x7f0a0110
			public const int edit_btn = 2131362064;
			
			// aapt resource value: 0x7f0a008f
			public const int edit_query = 2131361935;
			
			// aapt resource value: 0x7f0a0037
			public const int end = 2131361847;
			
			// aapt resource value: 0x7f0a014c
			public const int end_padder = 2131362124;
			
			// aapt resource value: 0x7f0a0046
			public const int enterAlways = 2131361862;
			
			// aapt resource value: 0x7f0a0047
			public const int enterAlwaysCollapsed = 2131361863;
			
			// aapt resource value: 0x7f0a016a
			public const int estado = 2131362154;
			
			// aapt resource value: 0x7f0a0048
			public const int exitUntilCollapsed = 2131361864;
			
			// aapt resource value: 0x7f0a006d
			public const int expand_activities_button = 2131361901;
			
			// aapt resource value: 0x7f0a0085
			public const int expanded_menu = 2131361925;
			
			// aapt resource value: 0x7f0a005e
			public const int fill = 2131361886;
			
			// aapt resource value: 0x7f0a0063
			public const int fill_horizontal = 2131361891;
			
			// aapt resource value: 0x7f0a0053
			public const int fill_vertical = 2131361875;
			
			// aapt resource value: 0x7f0a005f
			public const int filled = 2131361887;
			
			// aapt resource value: 0x7f0a005c
			public const int @fixed = 2131361884;
			
			// aapt resource value: 0x7f0a0067
			public const int forever = 2131361895;
			
			// aapt resource value: 0x7f0a0121
			public const int fotter = 2131362081;
			
			// aapt resource value: 0x7f0a000a
			public const int ghost_view = 2131361802;
			
			// aapt resource value: 0x7f0a0081
			public const int group_divider = 2131361921;
			
			// aapt resource value: 0x7f0a0185
			public const int guardName = 2131362181;
			
			// aapt resource value: 0x7f0a0005
			public const int home = 2131361797;
			
			// aapt resource value: 0x7f0a0028
			public const int homeAsUp = 2131361832;
			
			// aapt resource value: 0x7f0a0071
			public const int icon = 2131361905;
			
			// aapt resource value: 0x7f0a014b
			public const int icon_group = 2131362123;
			
			// aapt resource value: 0x7f0a0041
			public const int ifRoom = 2131361857;
			
			// aapt resource value: 0x7f0a006e
			public const int image = 2131361902;
			
			// aapt resource value: 0x7f0a00dc
			public const int image1 = 2131362012;
			
			// aapt resource value: 0x7f0a00db
			public const int imageView = 2131362011;
			
			// aapt resource value: 0x7f0a012d
			public const int imageView2 = 2131362093;
			
			// aapt resource value: 0x7f0a0132
			public const int imageView3 = 2131362098;
			
			// aapt resource value: 0x7f0a0137
			public const int imgError = 2131362103;
			
			// aapt resource value: 0x7f0a014d
			public const int imgView = 2131362125;
			
			// aapt resource value: 0x7f0a00cd
			public const int img_preview1 = 2131361997;
			
			// aapt resource value: 0x7f0a00d8
			public const int img_preview10 = 2131362008;
			
			// aapt resource value: 0x7f0a00d9
			public const int img_preview11 = 2131362009;
			
			// aapt resource value: 0x7f0a00ce
			public const int img_preview2 = 2131361998;
			
			// aapt resource value: 0x7f0a00cf
			public const int img_preview3 = 2131361999;
			
			// aapt resource value: 0x7f0a00d0
			public const int img_preview4 = 2131362000;
			
			// aapt resource value: 0x7f0a00d1
			public const int img_preview5 = 2131362001;
			
			// aapt resource value: 0x7f0a00d2
			public const int img_preview6 = 2131362002;
			
			// aapt resource value: 0x7f0a00d3
			public const int img_preview7 = 2131362003;
			
			// aapt resource value: 0x7f0a00d4
			public const int img_preview8 = 2131362004;
			
			// aapt resource value: 0x7f0a00d7
			public const int img_preview9 = 2131362007;
			
			// aapt resource value: 0x7f0a0115
			public const int img_state = 2131362069;
			
			// aapt resource value: 0x7f0a0147
			public const int info = 2131362119;
			
			// aapt resource value: 0x7f0a015d
			public const int info_container = 2131362141;
			
			// aapt resource value: 0x7f0a0178
			public const int inspectorname = 2131362168;
			
			// aapt resource value: 0x7f0a0068
			public const int italic = 2131361896;
			
			// aapt resource value: 0x7f0a0113
			public const int item_list_vin = 2131362067;
			
			// aapt resource value: 0x7f0a0114
			public const int item_name = 2131362068;
			
			// aapt resource value: 0x7f0a00ba
			public const int item_text = 2131361978;
			
			// aapt resource value: 0x7f0a0000
			public const int item_touch_helper_previous_elevation = 2131361792;
			
			// aapt resource value: 0x7f0a0189
			public const int labelcomment = 2131362185;
			
			// aapt resource value: 0x7f0a004e
			public const int labeled = 2131361870;
			
			// aapt resource value: 0x7f0a00c1
			public const int largeLabel = 2131361985;
			
			// aapt resource value: 0x7f0a00b2
			public const int layoutCheck = 2131361970;
			
			// aapt resource value: 0x7f0a00f8
			public const int layout_container = 2131362040;
			
			// aapt resource value: 0x7f0a012c
			public const int layout_login = 2131362092;
			
			// aapt resource value: 0x7f0a0134
			public const int layout_main = 2131362100;
			
			// aapt resource value: 0x7f0a015b
			public const int layoutreception = 2131362139;
			
			// aapt resource value: 0x7f0a011f
			public const int lb1 = 2131362079;
			
			// aapt resource value: 0x7f0a0103
			public const int lcantidad = 2131362051;
			
			// aapt resource value: 0x7f0a0170
			public const int lcombo = 2131362160;
			
			// aapt resource value: 0x7f0a0054
			public const int left = 2131361876;
			
			// aapt resource value: 0x7f0a010c
			public const int lessQ = 2131362060;
			
			// aapt resource value: 0x7f0a001c
			public const int line1 = 2131361820;
			
			// aapt resource value: 0x7f0a0162
			public const int line2 = 2131362146;
			
			// aapt resource value: 0x7f0a001d
			public const int line3 = 2131361821;
			
			// aapt resource value: 0x7f0a0166
			public const int line4 = 2131362150;
			
			// aapt resource value: 0x7f0a0151
			public const int linearLayout00 = 2131362129;
			
			// aapt resource value: 0x7f0a014e
			public const int linearLayout1 = 2131362126;
			
			// aapt resource value: 0x7f0a01ae
			public const int linearLayout2 = 2131362222;
			
			// aapt resource value: 0x7f0a0194
			public const int linearLayout37 = 2131362196;
			
			// aapt resource value: 0x7f0a00b9
			public const int linearLayout4 = 2131361977;
			
			// aapt resource value: 0x7f0a0102
			public const int linspection = 2131362050;
			
			// aapt resource value: 0x7f0a0024
			public const int listMode = 2131361828;
			
			// aapt resource value: 0x7f0a00ea
			public const int listVehicle = 2131362026;
			
			// aapt resource value: 0x7f0a00ae
			public const int listViewCk = 2131361966;
			
			// aapt resource value: 0x7f0a00b1
			public const int listViewCk2 = 2131361969;
			
			// aapt resource value: 0x7f0a0125
			public const int list_inspection = 2131362085;
			
			// aapt resource value: 0x7f0a0070
			public const int list_item = 2131361904;
			
			// aapt resource value: 0x7f0a011d
			public const int listaItems = 2131362077;
			
			// aapt resource value: 0x7f0a011e
			public const int listaMontaje = 2131362078;
			
			// aapt resource value: 0x7f0a0159
			public const int listaProtecciones = 2131362137;
			
			// aapt resource value: 0x7f0a0156
			public const int ll03 = 2131362134;
			
			// aapt resource value: 0x7f0a012a
			public const int loadingImage = 2131362090;
			
			// aapt resource value: 0x7f0a0128
			public const int loadingProgressBar = 2131362088;
			
			// aapt resource value: 0x7f0a012b
			public const int loadingProgressWheel = 2131362091;
			
			// aapt resource value: 0x7f0a01b3
			public const int masked = 2131362227;
			
			// aapt resource value: 0x7f0a0198
			public const int med_der = 2131362200;
			
			// aapt resource value: 0x7f0a01a0
			public const int med_der1 = 2131362208;
			
			// aapt resource value: 0x7f0a01a6
			public const int med_der2 = 2131362214;
			
			// aapt resource value: 0x7f0a019a
			public const int med_izq = 2131362202;
			
			// aapt resource value: 0x7f0a01a3
			public const int med_izq1 = 2131362211;
			
			// aapt resource value: 0x7f0a01a9
			public const int med_izq2 = 2131362217;
			
			// aapt resource value: 0x7f0a0140
			public const int media_actions = 2131362112;
			
			// aapt resource value: 0x7f0a0138
			public const int mensaje = 2131362104;
			
			// aapt resource value: 0x7f0a009c
			public const int message = 2131361948;
			
			// aapt resource value: 0x7f0a0038
			public const int middle = 2131361848;
			
			// aapt resource value: 0x7f0a0059
			public const int mini = 2131361881;
			
			// aapt resource value: 0x7f0a0014
			public const int mtrl_child_content_container = 2131361812;
			
			// aapt resource value: 0x7f0a0015
			public const int mtrl_internal_children_alpha_tag = 2131361813;
			
			// aapt resource value: 0x7f0a002f
			public const int multiply = 2131361839;
			
			// aapt resource value: 0x7f0a01b6
			public const int nav_inspection = 2131362230;
			
			// aapt resource value: 0x7f0a01b7
			public const int nav_inspection_montaje = 2131362231;
			
			// aapt resource value: 0x7f0a01b8
			public const int nav_inspection_provisional = 2131362232;
			
			// aapt resource value: 0x7f0a01b9
			public const int nav_salir = 2131362233;
			
			// aapt resource value: 0x7f0a0136
			public const int nav_view = 2131362102;
			
			// aapt resource value: 0x7f0a00c6
			public const int navigation_header_container = 2131361990;
			
			// aapt resource value: 0x7f0a0042
			public const int never = 2131361858;
			
			// aapt resource value: 0x7f0a0029
			public const int none = 2131361833;
			
			// aapt resource value: 0x7f0a0025
			public const int normal = 2131361829;
			
			// aapt resource value: 0x7f0a0149
			public const int notification_background = 2131362121;
			
			// aapt resource value: 0x7f0a0143
			public const int notification_main_column = 2131362115;
			
			// aapt resource value: 0x7f0a0142
			public const int notification_main_column_container = 2131362114;
			
			// aapt resource value: 0x7f0a017e
			public const int operatorname = 2131362174;
			
			// aapt resource value: 0x7f0a0060
			public const int outline = 2131361888;
			
			// aapt resource value: 0x7f0a0193
			public const int pager = 2131362195;
			
			// aapt resource value: 0x7f0a0057
			public const int parallax = 2131361879;
			
			// aapt resource value: 0x7f0a0074
			public const int parentPanel = 2131361908;
			
			// aapt resource value: 0x7f0a000b
			public const int parent_matrix = 2131361803;
			
			// aapt resource value: 0x7f0a012f
			public const int password = 2131362095;
			
			// aapt resource value: 0x7f0a0058
			public const int pin = 2131361880;
			
			// aapt resource value: 0x7f0a0006
			public const int progress_circular = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int progress_horizontal = 2131361799;
			
			// aapt resource value: 0x7f0a0087
			public const int radio = 2131361927;
			
			// aapt resource value: 0x7f0a0154
			public const int rbuttonNo = 2131362132;
			
			// aapt resource value: 0x7f0a0155
			public const int rbuttonNoAplica = 2131362133;
			
			// aapt resource value: 0x7f0a0153
			public const int rbuttonSI = 2131362131;
			
			// aapt resource value: 0x7f0a0181
			public const int recibename = 2131362177;
			
			// aapt resource value: 0x7f0a00be
			public const int recyclerView = 2131361982;
			
			// aapt resource value: 0x7f0a0112
			public const int relativeLayout1 = 2131362066;
			
			// aapt resource value: 0x7f0a0055
			public const int right = 2131361877;
			
			// aapt resource value: 0x7f0a0148
			public const int right_icon = 2131362120;
			
			// aapt resource value: 0x7f0a0144
			public const int right_side = 2131362116;
			
			// aapt resource value: 0x7f0a000c
			public const int save_image_matrix = 2131361804;
			
			// aapt resource value: 0x7f0a000d
			public const int save_non_transition_alpha = 2131361805;
			
			// aapt resource value: 0x7f0a000e
			public const int save_scale_type = 2131361806;
			
			// aapt resource value: 0x7f0a0030
			public const int screen = 2131361840;
			
			// aapt resource value: 0x7f0a0049
			public const int scroll = 2131361865;
			
			// aapt resource value: 0x7f0a007a
			public const int scrollIndicatorDown = 2131361914;
			
			// aapt resource value: 0x7f0a0076
			public const int scrollIndicatorUp = 2131361910;
			
			// aapt resource value: 0x7f0a0077
			public const int scrollView = 2131361911;
			
			// aapt resource value: 0x7f0a005d
			public const int scrollable = 2131361885;
			
			// aapt resource value: 0x7f0a00b6
			public const int searchViewCk = 2131361974;
			
			// aapt resource value: 0x7f0a00b7
			public const int searchViewCk2 = 2131361975;
			
			// aapt resource value: 0x7f0a00b0
			public const int searchViewCtpat = 2131361968;
			
			// aapt resource value: 0x7f0a0091
			public const int search_badge = 2131361937;
			
			// aapt resource value: 0x7f0a0090
			public const int search_bar = 2131361936;
			
			// aapt resource value: 0x7f0a0092
			public const int search_button = 2131361938;
			
			// aapt resource value: 0x7f0a0097
			public const int search_close_btn = 2131361943;
			
			// aapt resource value: 0x7f0a0093
			public const int search_edit_frame = 2131361939;
			
			// aapt resource value: 0x7f0a0099
			public const int search_go_btn = 2131361945;
			
			// aapt resource value: 0x7f0a0094
			public const int search_mag_icon = 2131361940;
			
			// aapt resource value: 0x7f0a0095
			public const int search_plate = 2131361941;
			
			// aapt resource value: 0x7f0a0096
			public const int search_src_text = 2131361942;
			
			// aapt resource value: 0x7f0a009a
			public const int search_voice_btn = 2131361946;
			
			// aapt resource value: 0x7f0a0100
			public const int seek_severidad = 2131362048;
			
			// aapt resource value: 0x7f0a009b
			public const int select_dialog_listview = 2131361947;
			
			// aapt resource value: 0x7f0a004f
			public const int selected = 2131361871;
			
			// aapt resource value: 0x7f0a016f
			public const int separador = 2131362159;
			
			// aapt resource value: 0x7f0a0083
			public const int shortcut = 2131361923;
			
			// aapt resource value: 0x7f0a002a
			public const int showCustom = 2131361834;
			
			// aapt resource value: 0x7f0a002b
			public const int showHome = 2131361835;
			
			// aapt resource value: 0x7f0a002c
			public const int showTitle = 2131361836;
			
			// aapt resource value: 0x7f0a0119
			public const int siCheckbox = 2131362073;
			
			// aapt resource value: 0x7f0a00df
			public const int sigEncargado = 2131362015;
			
			// aapt resource value: 0x7f0a0183
			public const int signatureRecibe = 2131362179;
			
			// aapt resource value: 0x7f0a017a
			public const int signatureView = 2131362170;
			
			// aapt resource value: 0x7f0a018d
			public const int signature_canvas = 2131362189;
			
			// aapt resource value: 0x7f0a018f
			public const int signature_line = 2131362191;
			
			// aapt resource value: 0x7f0a0190
			public const int signature_prompt = 2131362192;
			
			// aapt resource value: 0x7f0a0187
			public const int signatureguard = 2131362183;
			
			// aapt resource value: 0x7f0a017f
			public const int signatureviewdriver = 2131362175;
			
			// aapt resource value: 0x7f0a00c0
			public const int smallLabel = 2131361984;
			
			// aapt resource value: 0x7f0a0016
			public const int snackbar_action = 2131361814;
			
			// aapt resource value: 0x7f0a0017
			public const int snackbar_text = 2131361815;
			
			// aapt resource value: 0x7f0a004a
			public const int snap = 2131361866;
			
			// aapt resource value: 0x7f0a004b
			public const int snapMargins = 2131361867;
			
			// aapt resource value: 0x7f0a0073
			public const int spacer = 2131361907;
			
			// aapt resource value: 0x7f0a00f6
			public const int spinnerAxes = 2131362038;
			
			// aapt resource value: 0x7f0a0163
			public const int spinnerColor = 2131362147;
			
			// aapt resource value: 0x7f0a00fa
			public const int spinner_area = 2131362042;
			
			// aapt resource value: 0x7f0a00fd
			public const int spinner_damages = 2131362045;
			
			// aapt resource value: 0x7f0a00ff
			public const int spinner_severidad = 2131362047;
			
			// aapt resource value: 0x7f0a011a
			public const int spinner_user_code = 2131362074;
			
			// aapt resource value: 0x7f0a0008
			public const int split_action_bar = 2131361800;
			
			// aapt resource value: 0x7f0a0031
			public const int src_atop = 2131361841;
			
			// aapt resource value: 0x7f0a0032
			public const int src_in = 2131361842;
			
			// aapt resource value: 0x7f0a0033
			public const int src_over = 2131361843;
			
			// aapt resource value: 0x7f0a0056
			public const int start = 2131361878;
			
			// aapt resource value: 0x7f0a013f
			public const int status_bar_latest_event_content = 2131362111;
			
			// aapt resource value: 0x7f0a005b
			public const int stretch = 2131361883;
			
			// aapt resource value: 0x7f0a0084
			public const int submenuarrow = 2131361924;
			
			// aapt resource value: 0x7f0a0098
			public const int submit_area = 2131361944;
			
			// aapt resource value: 0x7f0a0026
			public const int tabMode = 2131361830;
			
			// aapt resource value: 0x7f0a00ad
			public const int tag = 2131361965;
			
			// aapt resource value: 0x7f0a001e
			public const int tag_transition_group = 2131361822;
			
			// aapt resource value: 0x7f0a00af
			public const int tag2 = 2131361967;
			
			// aapt resource value: 0x7f0a001f
			public const int tag_unhandled_key_event_manager = 2131361823;
			
			// aapt resource value: 0x7f0a0020
			public const int tag_unhandled_key_listeners = 2131361824;
			
			// aapt resource value: 0x7f0a01aa
			public const int tanque_def = 2131362218;
			
			// aapt resource value: 0x7f0a0021
			public const int text = 2131361825;
			
			// aapt resource value: 0x7f0a0022
			public const int text2 = 2131361826;
			
			// aapt resource value: 0x7f0a0157
			public const int textComentario = 2131362135;
			
			// aapt resource value: 0x7f0a0079
			public const int textSpacerNoButtons = 2131361913;
			
			// aapt resource value: 0x7f0a0078
			public const int textSpacerNoTitle = 2131361912;
			
			// aapt resource value: 0x7f0a005a
			public const int textStart = 2131361882;
			
			// aapt resource value: 0x7f0a0169
			public const int textView1 = 2131362153;
			
			// aapt resource value: 0x7f0a01ad
			public const int textView2 = 2131362221;
			
			// aapt resource value: 0x7f0a01af
			public const int textView3 = 2131362223;
			
			// aapt resource value: 0x7f0a00cc
			public const int textView4 = 2131361996;
			
			// aapt resource value: 0x7f0a0129
			public const int textViewStatus = 2131362089;
			
			// aapt resource value: 0x7f0a0197
			public const int text_input_layout = 2131362199;
			
			// aapt resource value: 0x7f0a00cb
			public const int text_input_password_toggle = 2131361995;
			
			// aapt resource value: 0x7f0a0188
			public const int textacept = 2131362184;
			
			// aapt resource value: 0x7f0a0192
			public const int textchasis = 2131362194;
			
			// aapt resource value: 0x7f0a0018
			public const int textinput_counter = 2131361816;
			
			// aapt resource value: 0x7f0a0019
			public const int textinput_error = 2131361817;
			
			// aapt resource value: 0x7f0a001a
			public const int textinput_helper_text = 2131361818;
			
			// aapt resource value: 0x7f0a0145
			public const int time = 2131362117;
			
			// aapt resource value: 0x7f0a0195
			public const int tipo = 2131362197;
			
			// aapt resource value: 0x7f0a019b
			public const int tipoCarga = 2131362203;
			
			// aapt resource value: 0x7f0a019c
			public const int tipoTrans = 2131362204;
			
			// aapt resource value: 0x7f0a0023
			public const int title = 2131361827;
			
			// aapt resource value: 0x7f0a0167
			public const int titleComentario = 2131362151;
			
			// aapt resource value: 0x7f0a0080
			public const int titleDividerNoCustom = 2131361920;
			
			// aapt resource value: 0x7f0a007e
			public const int title_template = 2131361918;
			
			// aapt resource value: 0x7f0a011c
			public const int titulo = 2131362076;
			
			// aapt resource value: 0x7f0a010f
			public const int tituloDamages = 2131362063;
			
			// aapt resource value: 0x7f0a00dd
			public const int toolbar = 2131362013;
			
			// aapt resource value: 0x7f0a0045
			public const int top = 2131361861;
			
			// aapt resource value: 0x7f0a007d
			public const int topPanel = 2131361917;
			
			// aapt resource value: 0x7f0a00c4
			public const int touch_outside = 2131361988;
			
			// aapt resource value: 0x7f0a000f
			public const int transition_current_scene = 2131361807;
			
			// aapt resource value: 0x7f0a0010
			public const int transition_layout_save = 2131361808;
			
			// aapt resource value: 0x7f0a0011
			public const int transition_position = 2131361809;
			
			// aapt resource value: 0x7f0a0012
			public const int transition_scene_layoutid_cache = 2131361810;
			
			// aapt resource value: 0x7f0a0013
			public const int transition_transform = 2131361811;
			
			// aapt resource value: 0x7f0a0106
			public const int tv_comment = 2131362054;
			
			// aapt resource value: 0x7f0a018a
			public const int tv_commentF = 2131362186;
			
			// aapt resource value: 0x7f0a00fb
			public const int tv_damage = 2131362043;
			
			// aapt resource value: 0x7f0a0104
			public const int tv_inspeccion_code = 2131362052;
			
			// aapt resource value: 0x7f0a017c
			public const int tv_operador = 2131362172;
			
			// aapt resource value: 0x7f0a0105
			public const int tv_quantity = 2131362053;
			
			// aapt resource value: 0x7f0a01ab
			public const int tv_quantityDef1 = 2131362219;
			
			// aapt resource value: 0x7f0a01ac
			public const int tv_quantityDef2 = 2131362220;
			
			// aapt resource value: 0x7f0a00fe
			public const int tv_sev = 2131362046;
			
			// aapt resource value: 0x7f0a0101
			public const int tv_severity_range = 2131362049;
			
			// aapt resource value: 0x7f0a017b
			public const int tvfirmainspector = 2131362171;
			
			// aapt resource value: 0x7f0a017d
			public const int tvnombreinspector = 2131362173;
			
			// aapt resource value: 0x7f0a0182
			public const int tvrecibe = 2131362178;
			
			// aapt resource value: 0x7f0a00e0
			public const int tvsigndriver = 2131362016;
			
			// aapt resource value: 0x7f0a015c
			public const int tvtitle = 2131362140;
			
			// aapt resource value: 0x7f0a0122
			public const int tvvin = 2131362082;
			
			// aapt resource value: 0x7f0a0180
			public const int txRecibe = 2131362176;
			
			// aapt resource value: 0x7f0a00e8
			public const int txtColor = 2131362024;
			
			// aapt resource value: 0x7f0a0184
			public const int txtGuard = 2131362180;
			
			// aapt resource value: 0x7f0a0186
			public const int txtGuardSign = 2131362182;
			
			// aapt resource value: 0x7f0a0177
			public const int txtInspector = 2131362167;
			
			// aapt resource value: 0x7f0a0179
			public const int txtInspectorSign = 2131362169;
			
			// aapt resource value: 0x7f0a0164
			public const int txtKm = 2131362148;
			
			// aapt resource value: 0x7f0a00e7
			public const int txtModel = 2131362023;
			
			// aapt resource value: 0x7f0a015e
			public const int txtModelo = 2131362142;
			
			// aapt resource value: 0x7f0a0160
			public const int txtNumMotor = 2131362144;
			
			// aapt resource value: 0x7f0a00e5
			public const int txtNumber = 2131362021;
			
			// aapt resource value: 0x7f0a0152
			public const int txtOpciones = 2131362130;
			
			// aapt resource value: 0x7f0a011b
			public const int txtOrderCve = 2131362075;
			
			// aapt resource value: 0x7f0a00b3
			public const int txtPosicion = 2131361971;
			
			// aapt resource value: 0x7f0a00b4
			public const int txtPuntoCheck = 2131361972;
			
			// aapt resource value: 0x7f0a00b5
			public const int txtResult = 2131361973;
			
			// aapt resource value: 0x7f0a0127
			public const int txtSimpleList = 2131362087;
			
			// aapt resource value: 0x7f0a00e6
			public const int txtVin = 2131362022;
			
			// aapt resource value: 0x7f0a0034
			public const int uniform = 2131361844;
			
			// aapt resource value: 0x7f0a0050
			public const int unlabeled = 2131361872;
			
			// aapt resource value: 0x7f0a0009
			public const int up = 2131361801;
			
			// aapt resource value: 0x7f0a002d
			public const int useLogo = 2131361837;
			
			// aapt resource value: 0x7f0a012e
			public const int user = 2131362094;
			
			// aapt resource value: 0x7f0a001b
			public const int view_offset_helper = 2131361819;
			
			// aapt resource value: 0x7f0a00ab
			public const int vin = 2131361963;
			
			// aapt resource value: 0x7f0a01b2
			public const int visible = 2131362226;
			
			// aapt resource value: 0x7f0a0043
			public const int withText = 2131361859;
			
			// aapt resource value: 0x7f0a0035
			public const int wrap_content = 2131361845;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			// aapt resource value: 0x7f0f0000
			public const int abc_config_activityDefaultDur = 2131689472;
			
			// aapt resource value: 0x7f0f0001
			public const int abc_config_activityShortDur = 2131689473;
			
			// aapt resource value: 0x7f0f0005
			public const int app_bar_elevation_anim_duration = 2131689477;
			
			// aapt resource value: 0x7f0f0006
			public const int bottom_sheet_slide_duration = 2131689478;
			
			// aapt resource value: 0x7f0f0002
			public const int cancel_button_image_alpha = 2131689474;
			
			// aapt resource value: 0x7f0f0003
			public const int config_tooltipAnimTime = 2131689475;
			
			// aapt resource value: 0x7f0f0004
			public const int design_snackbar_text_max_lines = 2131689476;
			
			// aapt resource value: 0x7f0f0007
			public const int design_tab_indicator_anim_duration_ms = 2131689479;
			
			// aapt resource value: 0x7f0f0008
			public const int hide_password_duration = 2131689480;
			
			// aapt resource value: 0x7f0f0009
			public const int mtrl_btn_anim_delay_ms = 2131689481;
			
			// aapt resource value: 0x7f0f000a
			public const int mtrl_btn_anim_duration_ms = 2131689482;
			
			// aapt resource value: 0x7f0f000b
			public const int mtrl_chip_anim_duration = 2131689483;
			
			// aapt resource value: 0x7f0f000c
			public const int mtrl_tab_indicator_anim_duration_ms = 2131689484;
			
			// aapt resource value: 0x7f0f000d
			public const int show_password_duration = 2131689485;
			
			// aapt resource value: 0x7f0f000e
			public const int status_bar_notification_info_maxnum = 2131689486;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Interpolator {
			
			// aapt resource value: 0x7f070000
			public const int mtrl_fast_out_linear_in = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int mtrl_fast_out_slow_in = 2131165185;
			
			// aapt resource value: 0x7f070002
			public const int mtrl_linear = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int mtrl_linear_out_slow_in = 2131165187;
			
			static Interpolator() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Interpolator() {
			}
		}
	}
}
#pragma warning restore 1591
