#pragma warning disable 1591

namespace NavigationDrawer
{
	public partial class Resource
	{
		/// <summary>
		/// Public, static, parameterless and void, so the method does its work only through its
		/// side effects on static fields. Each statement reads only from NavigationDrawer.Resource
		/// and writes only to a library class, so no statement depends on an earlier one.
		/// Reordering them changes nothing. A second call with unchanged source values leaves every
		/// target as the first call left it. Nothing is checked or caught: if evaluating any field
		/// throws, the statements after it do not run and some libraries keep their old values.
		/// </summary>
		public static void UpdateIdValues()
		{
			// Every name starts with global:: so the compiler resolves it from the root namespace.
			// Inside namespace NavigationDrawer, a bare Resource means this class, and a partly
			// qualified name could bind to a nested namespace instead of the intended library. The
			// first twelve statements fill AndroidHUD's Attribute table, from ahBarColor to
			// ahTextSize. For example, if AndroidHUD.Resource.Attribute.ahBarColor held 7 before
			// the call and the app's field holds 42, the library field holds 42 afterwards, and 7
			// is not kept anywhere.
			global::AndroidHUD.Resource.Attribute.ahBarColor = global::NavigationDrawer.Resource.Attribute.ahBarColor;
			global::AndroidHUD.Resource.Attribute.ahBarLength = global::NavigationDrawer.Resource.Attribute.ahBarLength;
			global::AndroidHUD.Resource.Attribute.ahBarWidth = global::NavigationDrawer.Resource.Attribute.ahBarWidth;
			global::AndroidHUD.Resource.Attribute.ahCircleColor = global::NavigationDrawer.Resource.Attribute.ahCircleColor;
			global::AndroidHUD.Resource.Attribute.ahDelayMillis = global::NavigationDrawer.Resource.Attribute.ahDelayMillis;
			global::AndroidHUD.Resource.Attribute.ahRadius = global::NavigationDrawer.Resource.Attribute.ahRadius;
			global::AndroidHUD.Resource.Attribute.ahRimColor = global::NavigationDrawer.Resource.Attribute.ahRimColor;
			global::AndroidHUD.Resource.Attribute.ahRimWidth = global::NavigationDrawer.Resource.Attribute.ahRimWidth;
			global::AndroidHUD.Resource.Attribute.ahSpinSpeed = global::NavigationDrawer.Resource.Attribute.ahSpinSpeed;
			global::AndroidHUD.Resource.Attribute.ahText = global::NavigationDrawer.Resource.Attribute.ahText;
			global::AndroidHUD.Resource.Attribute.ahTextColor = global::NavigationDrawer.Resource.Attribute.ahTextColor;
			global::AndroidHUD.Resource.Attribute.ahTextSize = global::NavigationDrawer.Resource.Attribute.ahTextSize;
			// Four AndroidHUD drawable entries take the app's values for the same names. These are
			// two status images and the two rounded background entries. From this point on, any
			// AndroidHUD code that resolves a drawable through these fields gets the number the
			// app holds for that name, not the number the library carried before the call.
			global::AndroidHUD.Resource.Drawable.ic_errorstatus = global::NavigationDrawer.Resource.Drawable.ic_errorstatus;
			global::AndroidHUD.Resource.Drawable.ic_successstatus = global::NavigationDrawer.Resource.Drawable.ic_successstatus;
			global::AndroidHUD.Resource.Drawable.roundedbg = global::NavigationDrawer.Resource.Drawable.roundedbg;
			global::AndroidHUD.Resource.Drawable.roundedbgdark = global::NavigationDrawer.Resource.Drawable.roundedbgdark;
			// Four view ids for AndroidHUD come from the app's Id table. The Layout entries that
			// follow come from the same source in the same call. This keeps an id field and the
			// layout it is used with consistent with each other. Updating one table without the
			// other could leave the library pairing an app layout with a stale id value.
			global::AndroidHUD.Resource.Id.loadingImage = global::NavigationDrawer.Resource.Id.loadingImage;
			global::AndroidHUD.Resource.Id.loadingProgressBar = global::NavigationDrawer.Resource.Id.loadingProgressBar;
			global::AndroidHUD.Resource.Id.loadingProgressWheel = global::NavigationDrawer.Resource.Id.loadingProgressWheel;
			global::AndroidHUD.Resource.Id.textViewStatus = global::NavigationDrawer.Resource.Id.textViewStatus;
			// Three AndroidHUD layout entries: loading, loadingimage and loadingprogress. Like
			// every other target here, each field is overwritten outright, with no check of the
			// old value and no merging.
			global::AndroidHUD.Resource.Layout.loading = global::NavigationDrawer.Resource.Layout.loading;
			global::AndroidHUD.Resource.Layout.loadingimage = global::NavigationDrawer.Resource.Layout.loadingimage;
			global::AndroidHUD.Resource.Layout.loadingprogress = global::NavigationDrawer.Resource.Layout.loadingprogress;
			// AndroidHUD has a single string entry, library_name. It is copied like the rest, so a
			// string under that name in the app's table supplies the value the library sees.
			global::AndroidHUD.Resource.String.library_name = global::NavigationDrawer.Resource.String.library_name;
			// The bare ProgressWheel entry starts AndroidHUD's Styleable table. Under Android's
			// convention, a bare styleable name is the set of attribute ids for a custom view. A
			// name with a suffix is the position of one attribute within that set. Both kinds are
			// copied from the same app table in the same call, which keeps positions and set
			// consistent with each other.
			global::AndroidHUD.Resource.Styleable.ProgressWheel = global::NavigationDrawer.Resource.Styleable.ProgressWheel;
			// The twelve ProgressWheel_ positions correspond one for one to the twelve Attribute
			// names copied at the start of the method, ahBarColor through ahTextSize. A position
			// read from one of these fields is only meaningful against the ProgressWheel set that
			// the same call wrote.
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahBarColor = global::NavigationDrawer.Resource.Styleable.ProgressWheel_ahBarColor;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahBarLength = global::NavigationDrawer.Resource.Styleable.ProgressWheel_ahBarLength;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahBarWidth = global::NavigationDrawer.Resource.Styleable.ProgressWheel_ahBarWidth;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahCircleColor = global::NavigationDrawer.Resource.Styleable.ProgressWheel_ahCircleColor;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahDelayMillis = global::NavigationDrawer.Resource.Styleable.ProgressWheel_ahDelayMillis;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahRadius = global::NavigationDrawer.Resource.Styleable.ProgressWheel_ahRadius;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahRimColor = global::NavigationDrawer.Resource.Styleable.ProgressWheel_ahRimColor;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahRimWidth = global::NavigationDrawer.Resource.Styleable.ProgressWheel_ahRimWidth;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahSpinSpeed = global::NavigationDrawer.Resource.Styleable.ProgressWheel_ahSpinSpeed;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahText = global::NavigationDrawer.Resource.Styleable.ProgressWheel_ahText;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahTextColor = global::NavigationDrawer.Resource.Styleable.ProgressWheel_ahTextColor;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahTextSize = global::NavigationDrawer.Resource.Styleable.ProgressWheel_ahTextSize;
			// Plugin.Media's block starts with twelve attributes: alpha, the font family, the six
			// fontProvider entries, and the font style, variation, weight and ttcIndex entries.
			// The same twelve app fields are copied again into Xamarin.Essentials further down.
			// After the call, both libraries therefore hold equal values for every name they
			// share.
			global::Plugin.Media.Resource.Attribute.alpha = global::NavigationDrawer.Resource.Attribute.alpha;
			global::Plugin.Media.Resource.Attribute.font = global::NavigationDrawer.Resource.Attribute.font;
			global::Plugin.Media.Resource.Attribute.fontProviderAuthority = global::NavigationDrawer.Resource.Attribute.fontProviderAuthority;
			global::Plugin.Media.Resource.Attribute.fontProviderCerts = global::NavigationDrawer.Resource.Attribute.fontProviderCerts;
			global::Plugin.Media.Resource.Attribute.fontProviderFetchStrategy = global::NavigationDrawer.Resource.Attribute.fontProviderFetchStrategy;
			global::Plugin.Media.Resource.Attribute.fontProviderFetchTimeout = global::NavigationDrawer.Resource.Attribute.fontProviderFetchTimeout;
			global::Plugin.Media.Resource.Attribute.fontProviderPackage = global::NavigationDrawer.Resource.Attribute.fontProviderPackage;
			global::Plugin.Media.Resource.Attribute.fontProviderQuery = global::NavigationDrawer.Resource.Attribute.fontProviderQuery;
			global::Plugin.Media.Resource.Attribute.fontStyle = global::NavigationDrawer.Resource.Attribute.fontStyle;
			global::Plugin.Media.Resource.Attribute.fontVariationSettings = global::NavigationDrawer.Resource.Attribute.fontVariationSettings;
			global::Plugin.Media.Resource.Attribute.fontWeight = global::NavigationDrawer.Resource.Attribute.fontWeight;
			global::Plugin.Media.Resource.Attribute.ttcIndex = global::NavigationDrawer.Resource.Attribute.ttcIndex;
			// Four Plugin.Media color entries, two for notifications and two material defaults.
			// The same four app fields are also copied into Xamarin.Essentials later in the
			// method.
			global::Plugin.Media.Resource.Color.notification_action_color_filter = global::NavigationDrawer.Resource.Color.notification_action_color_filter;
			global::Plugin.Media.Resource.Color.notification_icon_bg_color = global::NavigationDrawer.Resource.Color.notification_icon_bg_color;
			global::Plugin.Media.Resource.Color.ripple_material_light = global::NavigationDrawer.Resource.Color.ripple_material_light;
			global::Plugin.Media.Resource.Color.secondary_text_default_material_light = global::NavigationDrawer.Resource.Color.secondary_text_default_material_light;
			// Twenty-two Plugin.Media dimension entries. The first seven are compat_ button and
			// notification-icon sizes; the rest are notification_ paddings, margins and sizes. The
			// same twenty-two are written to Xamarin.Essentials later, each from the same app
			// field, so the two libraries end up agreeing on every one of them.
			global::Plugin.Media.Resource.Dimension.compat_button_inset_horizontal_material = global::NavigationDrawer.Resource.Dimension.compat_button_inset_horizontal_material;
			global::Plugin.Media.Resource.Dimension.compat_button_inset_vertical_material = global::NavigationDrawer.Resource.Dimension.compat_button_inset_vertical_material;
			global::Plugin.Media.Resource.Dimension.compat_button_padding_horizontal_material = global::NavigationDrawer.Resource.Dimension.compat_button_padding_horizontal_material;
			global::Plugin.Media.Resource.Dimension.compat_button_padding_vertical_material = global::NavigationDrawer.Resource.Dimension.compat_button_padding_vertical_material;
			global::Plugin.Media.Resource.Dimension.compat_control_corner_material = global::NavigationDrawer.Resource.Dimension.compat_control_corner_material;
			global::Plugin.Media.Resource.Dimension.compat_notification_large_icon_max_height = global::NavigationDrawer.Resource.Dimension.compat_notification_large_icon_max_height;
			global::Plugin.Media.Resource.Dimension.compat_notification_large_icon_max_width = global::NavigationDrawer.Resource.Dimension.compat_notification_large_icon_max_width;
			global::Plugin.Media.Resource.Dimension.notification_action_icon_size = global::NavigationDrawer.Resource.Dimension.notification_action_icon_size;
			global::Plugin.Media.Resource.Dimension.notification_action_text_size = global::NavigationDrawer.Resource.Dimension.notification_action_text_size;
			global::Plugin.Media.Resource.Dimension.notification_big_circle_margin = global::NavigationDrawer.Resource.Dimension.notification_big_circle_margin;
			global::Plugin.Media.Resource.Dimension.notification_content_margin_start = global::NavigationDrawer.Resource.Dimension.notification_content_margin_start;
			global::Plugin.Media.Resource.Dimension.notification_large_icon_height = global::NavigationDrawer.Resource.Dimension.notification_large_icon_height;
			global::Plugin.Media.Resource.Dimension.notification_large_icon_width = global::NavigationDrawer.Resource.Dimension.notification_large_icon_width;
			global::Plugin.Media.Resource.Dimension.notification_main_column_padding_top = global::NavigationDrawer.Resource.Dimension.notification_main_column_padding_top;
			global::Plugin.Media.Resource.Dimension.notification_media_narrow_margin = global::NavigationDrawer.Resource.Dimension.notification_media_narrow_margin;
			global::Plugin.Media.Resource.Dimension.notification_right_icon_size = global::NavigationDrawer.Resource.Dimension.notification_right_icon_size;
			global::Plugin.Media.Resource.Dimension.notification_right_side_padding_top = global::NavigationDrawer.Resource.Dimension.notification_right_side_padding_top;
			global::Plugin.Media.Resource.Dimension.notification_small_icon_background_padding = global::NavigationDrawer.Resource.Dimension.notification_small_icon_background_padding;
			global::Plugin.Media.Resource.Dimension.notification_small_icon_size_as_large = global::NavigationDrawer.Resource.Dimension.notification_small_icon_size_as_large;
			global::Plugin.Media.Resource.Dimension.notification_subtext_size = global::NavigationDrawer.Resource.Dimension.notification_subtext_size;
			global::Plugin.Media.Resource.Dimension.notification_top_pad = global::NavigationDrawer.Resource.Dimension.notification_top_pad;
			global::Plugin.Media.Resource.Dimension.notification_top_pad_large_text = global::NavigationDrawer.Resource.Dimension.notification_top_pad_large_text;
			// Twelve Plugin.Media drawable entries for notification backgrounds and icon
			// backgrounds. The Xamarin.Essentials Drawable section later copies exactly the same
			// twelve names from the same source fields.
			global::Plugin.Media.Resource.Drawable.notification_action_background = global::NavigationDrawer.Resource.Drawable.notification_action_background;
			global::Plugin.Media.Resource.Drawable.notification_bg = global::NavigationDrawer.Resource.Drawable.notification_bg;
			global::Plugin.Media.Resource.Drawable.notification_bg_low = global::NavigationDrawer.Resource.Drawable.notification_bg_low;
			global::Plugin.Media.Resource.Drawable.notification_bg_low_normal = global::NavigationDrawer.Resource.Drawable.notification_bg_low_normal;
			global::Plugin.Media.Resource.Drawable.notification_bg_low_pressed = global::NavigationDrawer.Resource.Drawable.notification_bg_low_pressed;
			global::Plugin.Media.Resource.Drawable.notification_bg_normal = global::NavigationDrawer.Resource.Drawable.notification_bg_normal;
			global::Plugin.Media.Resource.Drawable.notification_bg_normal_pressed = global::NavigationDrawer.Resource.Drawable.notification_bg_normal_pressed;
			global::Plugin.Media.Resource.Drawable.notification_icon_background = global::NavigationDrawer.Resource.Drawable.notification_icon_background;
			global::Plugin.Media.Resource.Drawable.notification_template_icon_bg = global::NavigationDrawer.Resource.Drawable.notification_template_icon_bg;
			global::Plugin.Media.Resource.Drawable.notification_template_icon_low_bg = global::NavigationDrawer.Resource.Drawable.notification_template_icon_low_bg;
			global::Plugin.Media.Resource.Drawable.notification_tile_bg = global::NavigationDrawer.Resource.Drawable.notification_tile_bg;
			global::Plugin.Media.Resource.Drawable.notify_panel_notification_icon_bg = global::NavigationDrawer.Resource.Drawable.notify_panel_notification_icon_bg;
			// Twenty-eight Plugin.Media view ids. They include the action_ entries, the
			// notification column and side entries, the tag_ entries, and plain ids such as text,
			// time and title. All twenty-eight reappear in the larger Xamarin.Essentials Id
			// section. An id compared in one library after the call therefore equals the one
			// compared in the other.
			global::Plugin.Media.Resource.Id.actions = global::NavigationDrawer.Resource.Id.actions;
			global::Plugin.Media.Resource.Id.action_container = global::NavigationDrawer.Resource.Id.action_container;
			global::Plugin.Media.Resource.Id.action_divider = global::NavigationDrawer.Resource.Id.action_divider;
			global::Plugin.Media.Resource.Id.action_image = global::NavigationDrawer.Resource.Id.action_image;
			global::Plugin.Media.Resource.Id.action_text = global::NavigationDrawer.Resource.Id.action_text;
			global::Plugin.Media.Resource.Id.async = global::NavigationDrawer.Resource.Id.async;
			global::Plugin.Media.Resource.Id.blocking = global::NavigationDrawer.Resource.Id.blocking;
			global::Plugin.Media.Resource.Id.chronometer = global::NavigationDrawer.Resource.Id.chronometer;
			global::Plugin.Media.Resource.Id.forever = global::NavigationDrawer.Resource.Id.forever;
			global::Plugin.Media.Resource.Id.icon = global::NavigationDrawer.Resource.Id.icon;
			global::Plugin.Media.Resource.Id.icon_group = global::NavigationDrawer.Resource.Id.icon_group;
			global::Plugin.Media.Resource.Id.info = global::NavigationDrawer.Resource.Id.info;
			global::Plugin.Media.Resource.Id.italic = global::NavigationDrawer.Resource.Id.italic;
			global::Plugin.Media.Resource.Id.line1 = global::NavigationDrawer.Resource.Id.line1;
			global::Plugin.Media.Resource.Id.line3 = global::NavigationDrawer.Resource.Id.line3;
			global::Plugin.Media.Resource.Id.normal = global::NavigationDrawer.Resource.Id.normal;
			global::Plugin.Media.Resource.Id.notification_background = global::NavigationDrawer.Resource.Id.notification_background;
			global::Plugin.Media.Resource.Id.notification_main_column = global::NavigationDrawer.Resource.Id.notification_main_column;
			global::Plugin.Media.Resource.Id.notification_main_column_container = global::NavigationDrawer.Resource.Id.notification_main_column_container;
			global::Plugin.Media.Resource.Id.right_icon = global::NavigationDrawer.Resource.Id.right_icon;
			global::Plugin.Media.Resource.Id.right_side = global::NavigationDrawer.Resource.Id.right_side;
			global::Plugin.Media.Resource.Id.tag_transition_group = global::NavigationDrawer.Resource.Id.tag_transition_group;
			global::Plugin.Media.Resource.Id.tag_unhandled_key_event_manager = global::NavigationDrawer.Resource.Id.tag_unhandled_key_event_manager;
			global::Plugin.Media.Resource.Id.tag_unhandled_key_listeners = global::NavigationDrawer.Resource.Id.tag_unhandled_key_listeners;
			global::Plugin.Media.Resource.Id.text = global::NavigationDrawer.Resource.Id.text;
			global::Plugin.Media.Resource.Id.text2 = global::NavigationDrawer.Resource.Id.text2;
			global::Plugin.Media.Resource.Id.time = global::NavigationDrawer.Resource.Id.time;
			global::Plugin.Media.Resource.Id.title = global::NavigationDrawer.Resource.Id.title;
			// Plugin.Media's only Integer entry, status_bar_notification_info_maxnum.
			// Xamarin.Essentials receives the same value later from the same app field.
			global::Plugin.Media.Resource.Integer.status_bar_notification_info_maxnum = global::NavigationDrawer.Resource.Integer.status_bar_notification_info_maxnum;
			// Six Plugin.Media layout entries: two notification_action layouts and four
			// notification_template layouts. Each is copied from the app field with the same name,
			// and the Xamarin.Essentials Layout section repeats all six.
			global::Plugin.Media.Resource.Layout.notification_action = global::NavigationDrawer.Resource.Layout.notification_action;
			global::Plugin.Media.Resource.Layout.notification_action_tombstone = global::NavigationDrawer.Resource.Layout.notification_action_tombstone;
			global::Plugin.Media.Resource.Layout.notification_template_custom_big = global::NavigationDrawer.Resource.Layout.notification_template_custom_big;
			global::Plugin.Media.Resource.Layout.notification_template_icon_group = global::NavigationDrawer.Resource.Layout.notification_template_icon_group;
			global::Plugin.Media.Resource.Layout.notification_template_part_chronometer = global::NavigationDrawer.Resource.Layout.notification_template_part_chronometer;
			global::Plugin.Media.Resource.Layout.notification_template_part_time = global::NavigationDrawer.Resource.Layout.notification_template_part_time;
			// Plugin.Media's only String entry, status_bar_notification_info_overflow. It is
			// shared with Xamarin.Essentials through the same source field.
			global::Plugin.Media.Resource.String.status_bar_notification_info_overflow = global::NavigationDrawer.Resource.String.status_bar_notification_info_overflow;
			// Seven Plugin.Media style entries. Five are TextAppearance_Compat_Notification
			// variants and two are Widget_Compat notification action styles. Xamarin.Essentials
			// gets these seven plus one more.
			global::Plugin.Media.Resource.Style.TextAppearance_Compat_Notification = global::NavigationDrawer.Resource.Style.TextAppearance_Compat_Notification;
			global::Plugin.Media.Resource.Style.TextAppearance_Compat_Notification_Info = global::NavigationDrawer.Resource.Style.TextAppearance_Compat_Notification_Info;
			global::Plugin.Media.Resource.Style.TextAppearance_Compat_Notification_Line2 = global::NavigationDrawer.Resource.Style.TextAppearance_Compat_Notification_Line2;
			global::Plugin.Media.Resource.Style.TextAppearance_Compat_Notification_Time = global::NavigationDrawer.Resource.Style.TextAppearance_Compat_Notification_Time;
			global::Plugin.Media.Resource.Style.TextAppearance_Compat_Notification_Title = global::NavigationDrawer.Resource.Style.TextAppearance_Compat_Notification_Title;
			global::Plugin.Media.Resource.Style.Widget_Compat_NotificationActionContainer = global::NavigationDrawer.Resource.Style.Widget_Compat_NotificationActionContainer;
			global::Plugin.Media.Resource.Style.Widget_Compat_NotificationActionText = global::NavigationDrawer.Resource.Style.Widget_Compat_NotificationActionText;
			// ColorStateListItem is a styleable set with three positions. In Android's naming,
			// entries containing android_ refer to attributes from the framework namespace. The
			// plain alpha entry refers to the alpha attribute copied into Attribute at the start
			// of this library's block. Both alpha entries exist side by side, and each is copied
			// under its own name.
			global::Plugin.Media.Resource.Styleable.ColorStateListItem = global::NavigationDrawer.Resource.Styleable.ColorStateListItem;
			global::Plugin.Media.Resource.Styleable.ColorStateListItem_alpha = global::NavigationDrawer.Resource.Styleable.ColorStateListItem_alpha;
			global::Plugin.Media.Resource.Styleable.ColorStateListItem_android_alpha = global::NavigationDrawer.Resource.Styleable.ColorStateListItem_android_alpha;
			global::Plugin.Media.Resource.Styleable.ColorStateListItem_android_color = global::NavigationDrawer.Resource.Styleable.ColorStateListItem_android_color;
			// The bare FontFamily set is copied here, but its six position entries come after the
			// FontFamilyFont group. Placement has no effect, because no statement reads a value
			// that another statement writes.
			global::Plugin.Media.Resource.Styleable.FontFamily = global::NavigationDrawer.Resource.Styleable.FontFamily;
			// FontFamilyFont is a separate set with ten positions. Five carry android_ in the name
			// and five do not, and both halves list font, fontStyle, fontVariationSettings,
			// fontWeight and ttcIndex. A position from one half only makes sense against the
			// FontFamilyFont set, not against FontFamily.
			global::Plugin.Media.Resource.Styleable.FontFamilyFont = global::NavigationDrawer.Resource.Styleable.FontFamilyFont;
			global::Plugin.Media.Resource.Styleable.FontFamilyFont_android_font = global::NavigationDrawer.Resource.Styleable.FontFamilyFont_android_font;
			global::Plugin.Media.Resource.Styleable.FontFamilyFont_android_fontStyle = global::NavigationDrawer.Resource.Styleable.FontFamilyFont_android_fontStyle;
			global::Plugin.Media.Resource.Styleable.FontFamilyFont_android_fontVariationSettings = global::NavigationDrawer.Resource.Styleable.FontFamilyFont_android_fontVariationSettings;
			global::Plugin.Media.Resource.Styleable.FontFamilyFont_android_fontWeight = global::NavigationDrawer.Resource.Styleable.FontFamilyFont_android_fontWeight;
			global::Plugin.Media.Resource.Styleable.FontFamilyFont_android_ttcIndex = global::NavigationDrawer.Resource.Styleable.FontFamilyFont_android_ttcIndex;
			global::Plugin.Media.Resource.Styleable.FontFamilyFont_font = global::NavigationDrawer.Resource.Styleable.FontFamilyFont_font;
			global::Plugin.Media.Resource.Styleable.FontFamilyFont_fontStyle = global::NavigationDrawer.Resource.Styleable.FontFamilyFont_fontStyle;
			global::Plugin.Media.Resource.Styleable.FontFamilyFont_fontVariationSettings = global::NavigationDrawer.Resource.Styleable.FontFamilyFont_fontVariationSettings;
			global::Plugin.Media.Resource.Styleable.FontFamilyFont_fontWeight = global::NavigationDrawer.Resource.Styleable.FontFamilyFont_fontWeight;
			global::Plugin.Media.Resource.Styleable.FontFamilyFont_ttcIndex = global::NavigationDrawer.Resource.Styleable.FontFamilyFont_ttcIndex;
			// The six FontFamily_ positions match the six fontProvider attributes copied at the
			// start of Plugin.Media's block: authority, certs, fetch strategy, fetch timeout,
			// package and query. They pair with the bare FontFamily set written earlier in this
			// method.
			global::Plugin.Media.Resource.Styleable.FontFamily_fontProviderAuthority = global::NavigationDrawer.Resource.Styleable.FontFamily_fontProviderAuthority;
			global::Plugin.Media.Resource.Styleable.FontFamily_fontProviderCerts = global::NavigationDrawer.Resource.Styleable.FontFamily_fontProviderCerts;
			global::Plugin.Media.Resource.Styleable.FontFamily_fontProviderFetchStrategy = global::NavigationDrawer.Resource.Styleable.FontFamily_fontProviderFetchStrategy;
			global::Plugin.Media.Resource.Styleable.FontFamily_fontProviderFetchTimeout = global::NavigationDrawer.Resource.Styleable.FontFamily_fontProviderFetchTimeout;
			global::Plugin.Media.Resource.Styleable.FontFamily_fontProviderPackage = global::NavigationDrawer.Resource.Styleable.FontFamily_fontProviderPackage;
			global::Plugin.Media.Resource.Styleable.FontFamily_fontProviderQuery = global::NavigationDrawer.Resource.Styleable.FontFamily_fontProviderQuery;
			// Two more sets, GradientColor and GradientColorItem. GradientColorItem has two
			// positions, color and offset, both from the android namespace. The twelve
			// GradientColor positions follow.
			global::Plugin.Media.Resource.Styleable.GradientColor = global::NavigationDrawer.Resource.Styleable.GradientColor;
			global::Plugin.Media.Resource.Styleable.GradientColorItem = global::NavigationDrawer.Resource.Styleable.GradientColorItem;
			global::Plugin.Media.Resource.Styleable.GradientColorItem_android_color = global::NavigationDrawer.Resource.Styleable.GradientColorItem_android_color;
			global::Plugin.Media.Resource.Styleable.GradientColorItem_android_offset = global::NavigationDrawer.Resource.Styleable.GradientColorItem_android_offset;
			// Twelve GradientColor positions, all carrying android_ in their names, cover the
			// center, start and end colors, the center, start and end coordinates, the radius,
			// tile mode and type. This ends Plugin.Media's share of the method.
			global::Plugin.Media.Resource.Styleable.GradientColor_android_centerColor = global::NavigationDrawer.Resource.Styleable.GradientColor_android_centerColor;
			global::Plugin.Media.Resource.Styleable.GradientColor_android_centerX = global::NavigationDrawer.Resource.Styleable.GradientColor_android_centerX;
			global::Plugin.Media.Resource.Styleable.GradientColor_android_centerY = global::NavigationDrawer.Resource.Styleable.GradientColor_android_centerY;
			global::Plugin.Media.Resource.Styleable.GradientColor_android_endColor = global::NavigationDrawer.Resource.Styleable.GradientColor_android_endColor;
			global::Plugin.Media.Resource.Styleable.GradientColor_android_endX = global::NavigationDrawer.Resource.Styleable.GradientColor_android_endX;
			global::Plugin.Media.Resource.Styleable.GradientColor_android_endY = global::NavigationDrawer.Resource.Styleable.GradientColor_android_endY;
			global::Plugin.Media.Resource.Styleable.GradientColor_android_gradientRadius = global::NavigationDrawer.Resource.Styleable.GradientColor_android_gradientRadius;
			global::Plugin.Media.Resource.Styleable.GradientColor_android_startColor = global::NavigationDrawer.Resource.Styleable.GradientColor_android_startColor;
			global::Plugin.Media.Resource.Styleable.GradientColor_android_startX = global::NavigationDrawer.Resource.Styleable.GradientColor_android_startX;
			global::Plugin.Media.Resource.Styleable.GradientColor_android_startY = global::NavigationDrawer.Resource.Styleable.GradientColor_android_startY;
			global::Plugin.Media.Resource.Styleable.GradientColor_android_tileMode = global::NavigationDrawer.Resource.Styleable.GradientColor_android_tileMode;
			global::Plugin.Media.Resource.Styleable.GradientColor_android_type = global::NavigationDrawer.Resource.Styleable.GradientColor_android_type;
			// Xamarin.Controls begins with fourteen attributes. They cover caption text,
			// clear-label text, signature line color, spacing and width, prompt text, and stroke
			// color and width. None of these names appear in any other library's block here, so
			// each app field in this group has exactly one target.
			global::Xamarin.Controls.Resource.Attribute.captionText = global::NavigationDrawer.Resource.Attribute.captionText;
			global::Xamarin.Controls.Resource.Attribute.captionTextColor = global::NavigationDrawer.Resource.Attribute.captionTextColor;
			global::Xamarin.Controls.Resource.Attribute.captionTextSize = global::NavigationDrawer.Resource.Attribute.captionTextSize;
			global::Xamarin.Controls.Resource.Attribute.clearLabelText = global::NavigationDrawer.Resource.Attribute.clearLabelText;
			global::Xamarin.Controls.Resource.Attribute.clearLabelTextColor = global::NavigationDrawer.Resource.Attribute.clearLabelTextColor;
			global::Xamarin.Controls.Resource.Attribute.clearLabelTextSize = global::NavigationDrawer.Resource.Attribute.clearLabelTextSize;
			global::Xamarin.Controls.Resource.Attribute.signatureLineColor = global::NavigationDrawer.Resource.Attribute.signatureLineColor;
			global::Xamarin.Controls.Resource.Attribute.signatureLineSpacing = global::NavigationDrawer.Resource.Attribute.signatureLineSpacing;
			global::Xamarin.Controls.Resource.Attribute.signatureLineWidth = global::NavigationDrawer.Resource.Attribute.signatureLineWidth;
			global::Xamarin.Controls.Resource.Attribute.signaturePromptText = global::NavigationDrawer.Resource.Attribute.signaturePromptText;
			global::Xamarin.Controls.Resource.Attribute.signaturePromptTextColor = global::NavigationDrawer.Resource.Attribute.signaturePromptTextColor;
			global::Xamarin.Controls.Resource.Attribute.signaturePromptTextSize = global::NavigationDrawer.Resource.Attribute.signaturePromptTextSize;
			global::Xamarin.Controls.Resource.Attribute.strokeColor = global::NavigationDrawer.Resource.Attribute.strokeColor;
			global::Xamarin.Controls.Resource.Attribute.strokeWidth = global::NavigationDrawer.Resource.Attribute.strokeWidth;
			// Two Xamarin.Controls color entries, the dark and light signature_pad colors.
			global::Xamarin.Controls.Resource.Color.signature_pad_dark_color = global::NavigationDrawer.Resource.Color.signature_pad_dark_color;
			global::Xamarin.Controls.Resource.Color.signature_pad_light_color = global::NavigationDrawer.Resource.Color.signature_pad_light_color;
			// Four Xamarin.Controls dimension entries: the signature_pad font size, line
			// thickness, and narrow and wide spacing.
			global::Xamarin.Controls.Resource.Dimension.signature_pad_font_size = global::NavigationDrawer.Resource.Dimension.signature_pad_font_size;
			global::Xamarin.Controls.Resource.Dimension.signature_pad_line_thickness = global::NavigationDrawer.Resource.Dimension.signature_pad_line_thickness;
			global::Xamarin.Controls.Resource.Dimension.signature_pad_narrow_spacing = global::NavigationDrawer.Resource.Dimension.signature_pad_narrow_spacing;
			global::Xamarin.Controls.Resource.Dimension.signature_pad_wide_spacing = global::NavigationDrawer.Resource.Dimension.signature_pad_wide_spacing;
			// A single Xamarin.Controls drawable entry, signature_pad_background.
			global::Xamarin.Controls.Resource.Drawable.signature_pad_background = global::NavigationDrawer.Resource.Drawable.signature_pad_background;
			// Six Xamarin.Controls view ids: background_image, caption, clear_label,
			// signature_canvas, signature_line and signature_prompt. They are copied in the same
			// call as signature_pad_layout below, so the ids and the layout come from one source.
			global::Xamarin.Controls.Resource.Id.background_image = global::NavigationDrawer.Resource.Id.background_image;
			global::Xamarin.Controls.Resource.Id.caption = global::NavigationDrawer.Resource.Id.caption;
			global::Xamarin.Controls.Resource.Id.clear_label = global::NavigationDrawer.Resource.Id.clear_label;
			global::Xamarin.Controls.Resource.Id.signature_canvas = global::NavigationDrawer.Resource.Id.signature_canvas;
			global::Xamarin.Controls.Resource.Id.signature_line = global::NavigationDrawer.Resource.Id.signature_line;
			global::Xamarin.Controls.Resource.Id.signature_prompt = global::NavigationDrawer.Resource.Id.signature_prompt;
			// Xamarin.Controls has one layout entry, signature_pad_layout.
			global::Xamarin.Controls.Resource.Layout.signature_pad_layout = global::NavigationDrawer.Resource.Layout.signature_pad_layout;
			// Three Xamarin.Controls strings, the caption, clear-label and prompt texts for
			// signature_pad. Each library field takes the app value for the same name.
			global::Xamarin.Controls.Resource.String.signature_pad_caption_text = global::NavigationDrawer.Resource.String.signature_pad_caption_text;
			global::Xamarin.Controls.Resource.String.signature_pad_clear_label_text = global::NavigationDrawer.Resource.String.signature_pad_clear_label_text;
			global::Xamarin.Controls.Resource.String.signature_pad_prompt_text = global::NavigationDrawer.Resource.String.signature_pad_prompt_text;
			// SignaturePadView is a styleable set. Its fourteen positions follow and correspond
			// one for one to the fourteen attributes that open this library's block. As with
			// ProgressWheel, the set and its positions must come from the same call to stay
			// consistent.
			global::Xamarin.Controls.Resource.Styleable.SignaturePadView = global::NavigationDrawer.Resource.Styleable.SignaturePadView;
			global::Xamarin.Controls.Resource.Styleable.SignaturePadView_captionText = global::NavigationDrawer.Resource.Styleable.SignaturePadView_captionText;
			global::Xamarin.Controls.Resource.Styleable.SignaturePadView_captionTextColor = global::NavigationDrawer.Resource.Styleable.SignaturePadView_captionTextColor;
			global::Xamarin.Controls.Resource.Styleable.SignaturePadView_captionTextSize = global::NavigationDrawer.Resource.Styleable.SignaturePadView_captionTextSize;
			global::Xamarin.Controls.Resource.Styleable.SignaturePadView_clearLabelText = global::NavigationDrawer.Resource.Styleable.SignaturePadView_clearLabelText;
			global::Xamarin.Controls.Resource.Styleable.SignaturePadView_clearLabelTextColor = global::NavigationDrawer.Resource.Styleable.SignaturePadView_clearLabelTextColor;
			global::Xamarin.Controls.Resource.Styleable.SignaturePadView_clearLabelTextSize = global::NavigationDrawer.Resource.Styleable.SignaturePadView_clearLabelTextSize;
			global::Xamarin.Controls.Resource.Styleable.SignaturePadView_signatureLineColor = global::NavigationDrawer.Resource.Styleable.SignaturePadView_signatureLineColor;
			global::Xamarin.Controls.Resource.Styleable.SignaturePadView_signatureLineSpacing = global::NavigationDrawer.Resource.Styleable.SignaturePadView_signatureLineSpacing;
			global::Xamarin.Controls.Resource.Styleable.SignaturePadView_signatureLineWidth = global::NavigationDrawer.Resource.Styleable.SignaturePadView_signatureLineWidth;
			global::Xamarin.Controls.Resource.Styleable.SignaturePadView_signaturePromptText = global::NavigationDrawer.Resource.Styleable.SignaturePadView_signaturePromptText;
			global::Xamarin.Controls.Resource.Styleable.SignaturePadView_signaturePromptTextColor = global::NavigationDrawer.Resource.Styleable.SignaturePadView_signaturePromptTextColor;
			global::Xamarin.Controls.Resource.Styleable.SignaturePadView_signaturePromptTextSize = global::NavigationDrawer.Resource.Styleable.SignaturePadView_signaturePromptTextSize;
			global::Xamarin.Controls.Resource.Styleable.SignaturePadView_strokeColor = global::NavigationDrawer.Resource.Styleable.SignaturePadView_strokeColor;
			global::Xamarin.Controls.Resource.Styleable.SignaturePadView_strokeWidth = global::NavigationDrawer.Resource.Styleable.SignaturePadView_strokeWidth;
			// Xamarin.Essentials begins with twenty-one attributes. Twelve are the same names
			// given to Plugin.Media. The other nine are coordinatorLayoutStyle, keylines, six
			// layout_ entries and statusBarBackground. Because shared names draw on one app field,
			// Plugin.Media.Resource.Attribute.font and Xamarin.Essentials.Resource.Attribute.font
			// are equal once the method returns.
			global::Xamarin.Essentials.Resource.Attribute.alpha = global::NavigationDrawer.Resource.Attribute.alpha;
			// coordinatorLayoutStyle is one of the nine attributes that only Xamarin.Essentials
			// receives. It sits in the middle of the shared ones, but order has no effect on the
			// outcome.
			global::Xamarin.Essentials.Resource.Attribute.coordinatorLayoutStyle = global::NavigationDrawer.Resource.Attribute.coordinatorLayoutStyle;
			global::Xamarin.Essentials.Resource.Attribute.font = global::NavigationDrawer.Resource.Attribute.font;
			global::Xamarin.Essentials.Resource.Attribute.fontProviderAuthority = global::NavigationDrawer.Resource.Attribute.fontProviderAuthority;
			global::Xamarin.Essentials.Resource.Attribute.fontProviderCerts = global::NavigationDrawer.Resource.Attribute.fontProviderCerts;
			global::Xamarin.Essentials.Resource.Attribute.fontProviderFetchStrategy = global::NavigationDrawer.Resource.Attribute.fontProviderFetchStrategy;
			global::Xamarin.Essentials.Resource.Attribute.fontProviderFetchTimeout = global::NavigationDrawer.Resource.Attribute.fontProviderFetchTimeout;
			global::Xamarin.Essentials.Resource.Attribute.fontProviderPackage = global::NavigationDrawer.Resource.Attribute.fontProviderPackage;
			global::Xamarin.Essentials.Resource.Attribute.fontProviderQuery = global::NavigationDrawer.Resource.Attribute.fontProviderQuery;
			global::Xamarin.Essentials.Resource.Attribute.fontStyle = global::NavigationDrawer.Resource.Attribute.fontStyle;
			global::Xamarin.Essentials.Resource.Attribute.fontVariationSettings = global::NavigationDrawer.Resource.Attribute.fontVariationSettings;
			global::Xamarin.Essentials.Resource.Attribute.fontWeight = global::NavigationDrawer.Resource.Attribute.fontWeight;
			// keylines and the layout_ attributes are the ones referred to by the
			// CoordinatorLayout and CoordinatorLayout_Layout styleable positions later in this
			// block.
			global::Xamarin.Essentials.Resource.Attribute.keylines = global::NavigationDrawer.Resource.Attribute.keylines;
			global::Xamarin.Essentials.Resource.Attribute.layout_anchor = global::NavigationDrawer.Resource.Attribute.layout_anchor;
			global::Xamarin.Essentials.Resource.Attribute.layout_anchorGravity = global::NavigationDrawer.Resource.Attribute.layout_anchorGravity;
			global::Xamarin.Essentials.Resource.Attribute.layout_behavior = global::NavigationDrawer.Resource.Attribute.layout_behavior;
			global::Xamarin.Essentials.Resource.Attribute.layout_dodgeInsetEdges = global::NavigationDrawer.Resource.Attribute.layout_dodgeInsetEdges;
			global::Xamarin.Essentials.Resource.Attribute.layout_insetEdge = global::NavigationDrawer.Resource.Attribute.layout_insetEdge;
			global::Xamarin.Essentials.Resource.Attribute.layout_keyline = global::NavigationDrawer.Resource.Attribute.layout_keyline;
			global::Xamarin.Essentials.Resource.Attribute.statusBarBackground = global::NavigationDrawer.Resource.Attribute.statusBarBackground;
			global::Xamarin.Essentials.Resource.Attribute.ttcIndex = global::NavigationDrawer.Resource.Attribute.ttcIndex;
			// Eight Xamarin.Essentials colors. The four browser_actions entries exist only here.
			// The last four are the same notification and material entries Plugin.Media received.
			global::Xamarin.Essentials.Resource.Color.browser_actions_bg_grey = global::NavigationDrawer.Resource.Color.browser_actions_bg_grey;
			global::Xamarin.Essentials.Resource.Color.browser_actions_divider_color = global::NavigationDrawer.Resource.Color.browser_actions_divider_color;
			global::Xamarin.Essentials.Resource.Color.browser_actions_text_color = global::NavigationDrawer.Resource.Color.browser_actions_text_color;
			global::Xamarin.Essentials.Resource.Color.browser_actions_title_color = global::NavigationDrawer.Resource.Color.browser_actions_title_color;
			global::Xamarin.Essentials.Resource.Color.notification_action_color_filter = global::NavigationDrawer.Resource.Color.notification_action_color_filter;
			global::Xamarin.Essentials.Resource.Color.notification_icon_bg_color = global::NavigationDrawer.Resource.Color.notification_icon_bg_color;
			global::Xamarin.Essentials.Resource.Color.ripple_material_light = global::NavigationDrawer.Resource.Color.ripple_material_light;
			global::Xamarin.Essentials.Resource.Color.secondary_text_default_material_light = global::NavigationDrawer.Resource.Color.secondary_text_default_material_light;
			// Twenty-four Xamarin.Essentials dimensions. Two browser_actions context-menu sizes
			// come first, followed by the same twenty-two compat_ and notification_ entries given
			// to Plugin.Media, each from the same app field.
			global::Xamarin.Essentials.Resource.Dimension.browser_actions_context_menu_max_width = global::NavigationDrawer.Resource.Dimension.browser_actions_context_menu_max_width;
			global::Xamarin.Essentials.Resource.Dimension.browser_actions_context_menu_min_padding = global::NavigationDrawer.Resource.Dimension.browser_actions_context_menu_min_padding;
			global::Xamarin.Essentials.Resource.Dimension.compat_button_inset_horizontal_material = global::NavigationDrawer.Resource.Dimension.compat_button_inset_horizontal_material;
			global::Xamarin.Essentials.Resource.Dimension.compat_button_inset_vertical_material = global::NavigationDrawer.Resource.Dimension.compat_button_inset_vertical_material;
			global::Xamarin.Essentials.Resource.Dimension.compat_button_padding_horizontal_material = global::NavigationDrawer.Resource.Dimension.compat_button_padding_horizontal_material;
			global::Xamarin.Essentials.Resource.Dimension.compat_button_padding_vertical_material = global::NavigationDrawer.Resource.Dimension.compat_button_padding_vertical_material;
			global::Xamarin.Essentials.Resource.Dimension.compat_control_corner_material = global::NavigationDrawer.Resource.Dimension.compat_control_corner_material;
			global::Xamarin.Essentials.Resource.Dimension.compat_notification_large_icon_max_height = global::NavigationDrawer.Resource.Dimension.compat_notification_large_icon_max_height;
			global::Xamarin.Essentials.Resource.Dimension.compat_notification_large_icon_max_width = global::NavigationDrawer.Resource.Dimension.compat_notification_large_icon_max_width;
			global::Xamarin.Essentials.Resource.Dimension.notification_action_icon_size = global::NavigationDrawer.Resource.Dimension.notification_action_icon_size;
			global::Xamarin.Essentials.Resource.Dimension.notification_action_text_size = global::NavigationDrawer.Resource.Dimension.notification_action_text_size;
			global::Xamarin.Essentials.Resource.Dimension.notification_big_circle_margin = global::NavigationDrawer.Resource.Dimension.notification_big_circle_margin;
			global::Xamarin.Essentials.Resource.Dimension.notification_content_margin_start = global::NavigationDrawer.Resource.Dimension.notification_content_margin_start;
			global::Xamarin.Essentials.Resource.Dimension.notification_large_icon_height = global::NavigationDrawer.Resource.Dimension.notification_large_icon_height;
			global::Xamarin.Essentials.Resource.Dimension.notification_large_icon_width = global::NavigationDrawer.Resource.Dimension.notification_large_icon_width;
			global::Xamarin.Essentials.Resource.Dimension.notification_main_column_padding_top = global::NavigationDrawer.Resource.Dimension.notification_main_column_padding_top;
			global::Xamarin.Essentials.Resource.Dimension.notification_media_narrow_margin = global::NavigationDrawer.Resource.Dimension.notification_media_narrow_margin;
			global::Xamarin.Essentials.Resource.Dimension.notification_right_icon_size = global::NavigationDrawer.Resource.Dimension.notification_right_icon_size;
			global::Xamarin.Essentials.Resource.Dimension.notification_right_side_padding_top = global::NavigationDrawer.Resource.Dimension.notification_right_side_padding_top;
			global::Xamarin.Essentials.Resource.Dimension.notification_small_icon_background_padding = global::NavigationDrawer.Resource.Dimension.notification_small_icon_background_padding;
			global::Xamarin.Essentials.Resource.Dimension.notification_small_icon_size_as_large = global::NavigationDrawer.Resource.Dimension.notification_small_icon_size_as_large;
			global::Xamarin.Essentials.Resource.Dimension.notification_subtext_size = global::NavigationDrawer.Resource.Dimension.notification_subtext_size;
			global::Xamarin.Essentials.Resource.Dimension.notification_top_pad = global::NavigationDrawer.Resource.Dimension.notification_top_pad;
			global::Xamarin.Essentials.Resource.Dimension.notification_top_pad_large_text = global::NavigationDrawer.Resource.Dimension.notification_top_pad_large_text;
			// Twelve Xamarin.Essentials drawables, the same list and the same sources as
			// Plugin.Media's Drawable section.
			global::Xamarin.Essentials.Resource.Drawable.notification_action_background = global::NavigationDrawer.Resource.Drawable.notification_action_background;
			global::Xamarin.Essentials.Resource.Drawable.notification_bg = global::NavigationDrawer.Resource.Drawable.notification_bg;
			global::Xamarin.Essentials.Resource.Drawable.notification_bg_low = global::NavigationDrawer.Resource.Drawable.notification_bg_low;
			global::Xamarin.Essentials.Resource.Drawable.notification_bg_low_normal = global::NavigationDrawer.Resource.Drawable.notification_bg_low_normal;
			global::Xamarin.Essentials.Resource.Drawable.notification_bg_low_pressed = global::NavigationDrawer.Resource.Drawable.notification_bg_low_pressed;
			global::Xamarin.Essentials.Resource.Drawable.notification_bg_normal = global::NavigationDrawer.Resource.Drawable.notification_bg_normal;
			global::Xamarin.Essentials.Resource.Drawable.notification_bg_normal_pressed = global::NavigationDrawer.Resource.Drawable.notification_bg_normal_pressed;
			global::Xamarin.Essentials.Resource.Drawable.notification_icon_background = global::NavigationDrawer.Resource.Drawable.notification_icon_background;
			global::Xamarin.Essentials.Resource.Drawable.notification_template_icon_bg = global::NavigationDrawer.Resource.Drawable.notification_template_icon_bg;
			global::Xamarin.Essentials.Resource.Drawable.notification_template_icon_low_bg = global::NavigationDrawer.Resource.Drawable.notification_template_icon_low_bg;
			global::Xamarin.Essentials.Resource.Drawable.notification_tile_bg = global::NavigationDrawer.Resource.Drawable.notification_tile_bg;
			global::Xamarin.Essentials.Resource.Drawable.notify_panel_notification_icon_bg = global::NavigationDrawer.Resource.Drawable.notify_panel_notification_icon_bg;
			// Forty-nine Xamarin.Essentials view ids. All twenty-eight of Plugin.Media's ids are
			// among them. The other twenty-one are all, bottom, the five browser_actions ids, the
			// three center entries, the two clip entries, end, the three fill entries, left, none,
			// right, start and top.
			global::Xamarin.Essentials.Resource.Id.actions = global::NavigationDrawer.Resource.Id.actions;
			global::Xamarin.Essentials.Resource.Id.action_container = global::NavigationDrawer.Resource.Id.action_container;
			global::Xamarin.Essentials.Resource.Id.action_divider = global::NavigationDrawer.Resource.Id.action_divider;
			global::Xamarin.Essentials.Resource.Id.action_image = global::NavigationDrawer.Resource.Id.action_image;
			global::Xamarin.Essentials.Resource.Id.action_text = global::NavigationDrawer.Resource.Id.action_text;
			// The all id is the first of the ids that only Xamarin.Essentials receives. Like
			// bottom, center, end, left, right, start and top below, it is copied by name with
			// nothing specific to it.
			global::Xamarin.Essentials.Resource.Id.all = global::NavigationDrawer.Resource.Id.all;
			global::Xamarin.Essentials.Resource.Id.async = global::NavigationDrawer.Resource.Id.async;
			global::Xamarin.Essentials.Resource.Id.blocking = global::NavigationDrawer.Resource.Id.blocking;
			global::Xamarin.Essentials.Resource.Id.bottom = global::NavigationDrawer.Resource.Id.bottom;
			global::Xamarin.Essentials.Resource.Id.browser_actions_header_text = global::NavigationDrawer.Resource.Id.browser_actions_header_text;
			global::Xamarin.Essentials.Resource.Id.browser_actions_menu_items = global::NavigationDrawer.Resource.Id.browser_actions_menu_items;
			global::Xamarin.Essentials.Resource.Id.browser_actions_menu_item_icon = global::NavigationDrawer.Resource.Id.browser_actions_menu_item_icon;
			global::Xamarin.Essentials.Resource.Id.browser_actions_menu_item_text = global::NavigationDrawer.Resource.Id.browser_actions_menu_item_text;
			global::Xamarin.Essentials.Resource.Id.browser_actions_menu_view = global::NavigationDrawer.Resource.Id.browser_actions_menu_view;
			global::Xamarin.Essentials.Resource.Id.center = global::NavigationDrawer.Resource.Id.center;
			global::Xamarin.Essentials.Resource.Id.center_horizontal = global::NavigationDrawer.Resource.Id.center_horizontal;
			global::Xamarin.Essentials.Resource.Id.center_vertical = global::NavigationDrawer.Resource.Id.center_vertical;
			global::Xamarin.Essentials.Resource.Id.chronometer = global::NavigationDrawer.Resource.Id.chronometer;
			global::Xamarin.Essentials.Resource.Id.clip_horizontal = global::NavigationDrawer.Resource.Id.clip_horizontal;
			global::Xamarin.Essentials.Resource.Id.clip_vertical = global::NavigationDrawer.Resource.Id.clip_vertical;
			global::Xamarin.Essentials.Resource.Id.end = global::NavigationDrawer.Resource.Id.end;
			global::Xamarin.Essentials.Resource.Id.fill = global::NavigationDrawer.Resource.Id.fill;
			global::Xamarin.Essentials.Resource.Id.fill_horizontal = global::NavigationDrawer.Resource.Id.fill_horizontal;
			global::Xamarin.Essentials.Resource.Id.fill_vertical = global::NavigationDrawer.Resource.Id.fill_vertical;
			global::Xamarin.Essentials.Resource.Id.forever = global::NavigationDrawer.Resource.Id.forever;
			global::Xamarin.Essentials.Resource.Id.icon = global::NavigationDrawer.Resource.Id.icon;
			global::Xamarin.Essentials.Resource.Id.icon_group = global::NavigationDrawer.Resource.Id.icon_group;
			global::Xamarin.Essentials.Resource.Id.info = global::NavigationDrawer.Resource.Id.info;
			global::Xamarin.Essentials.Resource.Id.italic = global::NavigationDrawer.Resource.Id.italic;
			global::Xamarin.Essentials.Resource.Id.left = global::NavigationDrawer.Resource.Id.left;
			global::Xamarin.Essentials.Resource.Id.line1 = global::NavigationDrawer.Resource.Id.line1;
			global::Xamarin.Essentials.Resource.Id.line3 = global::NavigationDrawer.Resource.Id.line3;
			global::Xamarin.Essentials.Resource.Id.none = global::NavigationDrawer.Resource.Id.none;
			global::Xamarin.Essentials.Resource.Id.normal = global::NavigationDrawer.Resource.Id.normal;
			global::Xamarin.Essentials.Resource.Id.notification_background = global::NavigationDrawer.Resource.Id.notification_background;
			global::Xamarin.Essentials.Resource.Id.notification_main_column = global::NavigationDrawer.Resource.Id.notification_main_column;
			global::Xamarin.Essentials.Resource.Id.notification_main_column_container = global::NavigationDrawer.Resource.Id.notification_main_column_container;
			global::Xamarin.Essentials.Resource.Id.right = global::NavigationDrawer.Resource.Id.right;
			global::Xamarin.Essentials.Resource.Id.right_icon = global::NavigationDrawer.Resource.Id.right_icon;
			global::Xamarin.Essentials.Resource.Id.right_side = global::NavigationDrawer.Resource.Id.right_side;
			global::Xamarin.Essentials.Resource.Id.start = global::NavigationDrawer.Resource.Id.start;
			global::Xamarin.Essentials.Resource.Id.tag_transition_group = global::NavigationDrawer.Resource.Id.tag_transition_group;
			global::Xamarin.Essentials.Resource.Id.tag_unhandled_key_event_manager = global::NavigationDrawer.Resource.Id.tag_unhandled_key_event_manager;
			global::Xamarin.Essentials.Resource.Id.tag_unhandled_key_listeners = global::NavigationDrawer.Resource.Id.tag_unhandled_key_listeners;
			global::Xamarin.Essentials.Resource.Id.text = global::NavigationDrawer.Resource.Id.text;
			global::Xamarin.Essentials.Resource.Id.text2 = global::NavigationDrawer.Resource.Id.text2;
			global::Xamarin.Essentials.Resource.Id.time = global::NavigationDrawer.Resource.Id.time;
			global::Xamarin.Essentials.Resource.Id.title = global::NavigationDrawer.Resource.Id.title;
			global::Xamarin.Essentials.Resource.Id.top = global::NavigationDrawer.Resource.Id.top;
			// Xamarin.Essentials' single Integer entry. It matches Plugin.Media's, since both are
			// read from status_bar_notification_info_maxnum in the app.
			global::Xamarin.Essentials.Resource.Integer.status_bar_notification_info_maxnum = global::NavigationDrawer.Resource.Integer.status_bar_notification_info_maxnum;
			// Eight Xamarin.Essentials layouts. The two browser_actions context-menu layouts come
			// first, followed by the same six notification layouts Plugin.Media received.
			global::Xamarin.Essentials.Resource.Layout.browser_actions_context_menu_page = global::NavigationDrawer.Resource.Layout.browser_actions_context_menu_page;
			global::Xamarin.Essentials.Resource.Layout.browser_actions_context_menu_row = global::NavigationDrawer.Resource.Layout.browser_actions_context_menu_row;
			global::Xamarin.Essentials.Resource.Layout.notification_action = global::NavigationDrawer.Resource.Layout.notification_action;
			global::Xamarin.Essentials.Resource.Layout.notification_action_tombstone = global::NavigationDrawer.Resource.Layout.notification_action_tombstone;
			global::Xamarin.Essentials.Resource.Layout.notification_template_custom_big = global::NavigationDrawer.Resource.Layout.notification_template_custom_big;
			global::Xamarin.Essentials.Resource.Layout.notification_template_icon_group = global::NavigationDrawer.Resource.Layout.notification_template_icon_group;
			global::Xamarin.Essentials.Resource.Layout.notification_template_part_chronometer = global::NavigationDrawer.Resource.Layout.notification_template_part_chronometer;
			global::Xamarin.Essentials.Resource.Layout.notification_template_part_time = global::NavigationDrawer.Resource.Layout.notification_template_part_time;
			// Xamarin.Essentials' single String entry, shared with Plugin.Media through the same
			// source field.
			global::Xamarin.Essentials.Resource.String.status_bar_notification_info_overflow = global::NavigationDrawer.Resource.String.status_bar_notification_info_overflow;
			// Eight Xamarin.Essentials styles: the seven notification styles Plugin.Media also
			// received, plus Widget_Support_CoordinatorLayout.
			global::Xamarin.Essentials.Resource.Style.TextAppearance_Compat_Notification = global::NavigationDrawer.Resource.Style.TextAppearance_Compat_Notification;
			global::Xamarin.Essentials.Resource.Style.TextAppearance_Compat_Notification_Info = global::NavigationDrawer.Resource.Style.TextAppearance_Compat_Notification_Info;
			global::Xamarin.Essentials.Resource.Style.TextAppearance_Compat_Notification_Line2 = global::NavigationDrawer.Resource.Style.TextAppearance_Compat_Notification_Line2;
			global::Xamarin.Essentials.Resource.Style.TextAppearance_Compat_Notification_Time = global::NavigationDrawer.Resource.Style.TextAppearance_Compat_Notification_Time;
			global::Xamarin.Essentials.Resource.Style.TextAppearance_Compat_Notification_Title = global::NavigationDrawer.Resource.Style.TextAppearance_Compat_Notification_Title;
			global::Xamarin.Essentials.Resource.Style.Widget_Compat_NotificationActionContainer = global::NavigationDrawer.Resource.Style.Widget_Compat_NotificationActionContainer;
			global::Xamarin.Essentials.Resource.Style.Widget_Compat_NotificationActionText = global::NavigationDrawer.Resource.Style.Widget_Compat_NotificationActionText;
			// Widget_Support_CoordinatorLayout is the one style entry only Xamarin.Essentials
			// receives.
			global::Xamarin.Essentials.Resource.Style.Widget_Support_CoordinatorLayout = global::NavigationDrawer.Resource.Style.Widget_Support_CoordinatorLayout;
			// The ColorStateListItem set and its three positions are repeated for
			// Xamarin.Essentials from the same app fields as for Plugin.Media, so the two copies
			// of each are equal after the call.
			global::Xamarin.Essentials.Resource.Styleable.ColorStateListItem = global::NavigationDrawer.Resource.Styleable.ColorStateListItem;
			global::Xamarin.Essentials.Resource.Styleable.ColorStateListItem_alpha = global::NavigationDrawer.Resource.Styleable.ColorStateListItem_alpha;
			global::Xamarin.Essentials.Resource.Styleable.ColorStateListItem_android_alpha = global::NavigationDrawer.Resource.Styleable.ColorStateListItem_android_alpha;
			global::Xamarin.Essentials.Resource.Styleable.ColorStateListItem_android_color = global::NavigationDrawer.Resource.Styleable.ColorStateListItem_android_color;
			// CoordinatorLayout is a set whose positions are keylines and statusBarBackground.
			// CoordinatorLayout_Layout is a second, separate set, even though its name looks like
			// a position of the first. Its seven positions are android_layout_gravity and the six
			// layout_ attributes. The names alone do not show which entries are sets and which are
			// positions.
			global::Xamarin.Essentials.Resource.Styleable.CoordinatorLayout = global::NavigationDrawer.Resource.Styleable.CoordinatorLayout;
			global::Xamarin.Essentials.Resource.Styleable.CoordinatorLayout_keylines = global::NavigationDrawer.Resource.Styleable.CoordinatorLayout_keylines;
			// The bare CoordinatorLayout_Layout entry is copied between the two CoordinatorLayout
			// positions. It pairs with the seven CoordinatorLayout_Layout_ positions that follow
			// it, not with keylines or statusBarBackground.
			global::Xamarin.Essentials.Resource.Styleable.CoordinatorLayout_Layout = global::NavigationDrawer.Resource.Styleable.CoordinatorLayout_Layout;
			global::Xamarin.Essentials.Resource.Styleable.CoordinatorLayout_Layout_android_layout_gravity = global::NavigationDrawer.Resource.Styleable.CoordinatorLayout_Layout_android_layout_gravity;
			global::Xamarin.Essentials.Resource.Styleable.CoordinatorLayout_Layout_layout_anchor = global::NavigationDrawer.Resource.Styleable.CoordinatorLayout_Layout_layout_anchor;
			global::Xamarin.Essentials.Resource.Styleable.CoordinatorLayout_Layout_layout_anchorGravity = global::NavigationDrawer.Resource.Styleable.CoordinatorLayout_Layout_layout_anchorGravity;
			global::Xamarin.Essentials.Resource.Styleable.CoordinatorLayout_Layout_layout_behavior = global::NavigationDrawer.Resource.Styleable.CoordinatorLayout_Layout_layout_behavior;
			global::Xamarin.Essentials.Resource.Styleable.CoordinatorLayout_Layout_layout_dodgeInsetEdges = global::NavigationDrawer.Resource.Styleable.CoordinatorLayout_Layout_layout_dodgeInsetEdges;
			global::Xamarin.Essentials.Resource.Styleable.CoordinatorLayout_Layout_layout_insetEdge = global::NavigationDrawer.Resource.Styleable.CoordinatorLayout_Layout_layout_insetEdge;
			global::Xamarin.Essentials.Resource.Styleable.CoordinatorLayout_Layout_layout_keyline = global::NavigationDrawer.Resource.Styleable.CoordinatorLayout_Layout_layout_keyline;
			global::Xamarin.Essentials.Resource.Styleable.CoordinatorLayout_statusBarBackground = global::NavigationDrawer.Resource.Styleable.CoordinatorLayout_statusBarBackground;
			// The FontFamily and FontFamilyFont sets and their sixteen positions are repeated for
			// Xamarin.Essentials, name for name and source for source, as in Plugin.Media's block.
			global::Xamarin.Essentials.Resource.Styleable.FontFamily = global::NavigationDrawer.Resource.Styleable.FontFamily;
			global::Xamarin.Essentials.Resource.Styleable.FontFamilyFont = global::NavigationDrawer.Resource.Styleable.FontFamilyFont;
			global::Xamarin.Essentials.Resource.Styleable.FontFamilyFont_android_font = global::NavigationDrawer.Resource.Styleable.FontFamilyFont_android_font;
			global::Xamarin.Essentials.Resource.Styleable.FontFamilyFont_android_fontStyle = global::NavigationDrawer.Resource.Styleable.FontFamilyFont_android_fontStyle;
			global::Xamarin.Essentials.Resource.Styleable.FontFamilyFont_android_fontVariationSettings = global::NavigationDrawer.Resource.Styleable.FontFamilyFont_android_fontVariationSettings;
			global::Xamarin.Essentials.Resource.Styleable.FontFamilyFont_android_fontWeight = global::NavigationDrawer.Resource.Styleable.FontFamilyFont_android_fontWeight;
			global::Xamarin.Essentials.Resource.Styleable.FontFamilyFont_android_ttcIndex = global::NavigationDrawer.Resource.Styleable.FontFamilyFont_android_ttcIndex;
			global::Xamarin.Essentials.Resource.Styleable.FontFamilyFont_font = global::NavigationDrawer.Resource.Styleable.FontFamilyFont_font;
			global::Xamarin.Essentials.Resource.Styleable.FontFamilyFont_fontStyle = global::NavigationDrawer.Resource.Styleable.FontFamilyFont_fontStyle;
			global::Xamarin.Essentials.Resource.Styleable.FontFamilyFont_fontVariationSettings = global::NavigationDrawer.Resource.Styleable.FontFamilyFont_fontVariationSettings;
			global::Xamarin.Essentials.Resource.Styleable.FontFamilyFont_fontWeight = global::NavigationDrawer.Resource.Styleable.FontFamilyFont_fontWeight;
			global::Xamarin.Essentials.Resource.Styleable.FontFamilyFont_ttcIndex = global::NavigationDrawer.Resource.Styleable.FontFamilyFont_ttcIndex;
			global::Xamarin.Essentials.Resource.Styleable.FontFamily_fontProviderAuthority = global::NavigationDrawer.Resource.Styleable.FontFamily_fontProviderAuthority;
			global::Xamarin.Essentials.Resource.Styleable.FontFamily_fontProviderCerts = global::NavigationDrawer.Resource.Styleable.FontFamily_fontProviderCerts;
			global::Xamarin.Essentials.Resource.Styleable.FontFamily_fontProviderFetchStrategy = global::NavigationDrawer.Resource.Styleable.FontFamily_fontProviderFetchStrategy;
			global::Xamarin.Essentials.Resource.Styleable.FontFamily_fontProviderFetchTimeout = global::NavigationDrawer.Resource.Styleable.FontFamily_fontProviderFetchTimeout;
			global::Xamarin.Essentials.Resource.Styleable.FontFamily_fontProviderPackage = global::NavigationDrawer.Resource.Styleable.FontFamily_fontProviderPackage;
			global::Xamarin.Essentials.Resource.Styleable.FontFamily_fontProviderQuery = global::NavigationDrawer.Resource.Styleable.FontFamily_fontProviderQuery;
			// GradientColor, GradientColorItem and their fourteen positions are repeated for
			// Xamarin.Essentials from the same app fields as for Plugin.Media.
			global::Xamarin.Essentials.Resource.Styleable.GradientColor = global::NavigationDrawer.Resource.Styleable.GradientColor;
			global::Xamarin.Essentials.Resource.Styleable.GradientColorItem = global::NavigationDrawer.Resource.Styleable.GradientColorItem;
			global::Xamarin.Essentials.Resource.Styleable.GradientColorItem_android_color = global::NavigationDrawer.Resource.Styleable.GradientColorItem_android_color;
			global::Xamarin.Essentials.Resource.Styleable.GradientColorItem_android_offset = global::NavigationDrawer.Resource.Styleable.GradientColorItem_android_offset;
			global::Xamarin.Essentials.Resource.Styleable.GradientColor_android_centerColor = global::NavigationDrawer.Resource.Styleable.GradientColor_android_centerColor;
			global::Xamarin.Essentials.Resource.Styleable.GradientColor_android_centerX = global::NavigationDrawer.Resource.Styleable.GradientColor_android_centerX;
			global::Xamarin.Essentials.Resource.Styleable.GradientColor_android_centerY = global::NavigationDrawer.Resource.Styleable.GradientColor_android_centerY;
			global::Xamarin.Essentials.Resource.Styleable.GradientColor_android_endColor = global::NavigationDrawer.Resource.Styleable.GradientColor_android_endColor;
			global::Xamarin.Essentials.Resource.Styleable.GradientColor_android_endX = global::NavigationDrawer.Resource.Styleable.GradientColor_android_endX;
			global::Xamarin.Essentials.Resource.Styleable.GradientColor_android_endY = global::NavigationDrawer.Resource.Styleable.GradientColor_android_endY;
			global::Xamarin.Essentials.Resource.Styleable.GradientColor_android_gradientRadius = global::NavigationDrawer.Resource.Styleable.GradientColor_android_gradientRadius;
			global::Xamarin.Essentials.Resource.Styleable.GradientColor_android_startColor = global::NavigationDrawer.Resource.Styleable.GradientColor_android_startColor;
			global::Xamarin.Essentials.Resource.Styleable.GradientColor_android_startX = global::NavigationDrawer.Resource.Styleable.GradientColor_android_startX;
			global::Xamarin.Essentials.Resource.Styleable.GradientColor_android_startY = global::NavigationDrawer.Resource.Styleable.GradientColor_android_startY;
			global::Xamarin.Essentials.Resource.Styleable.GradientColor_android_tileMode = global::NavigationDrawer.Resource.Styleable.GradientColor_android_tileMode;
			global::Xamarin.Essentials.Resource.Styleable.GradientColor_android_type = global::NavigationDrawer.Resource.Styleable.GradientColor_android_type;
			// The only Xml entry in the method, xamarin_essentials_fileprovider_file_paths. It is
			// copied into Xamarin.Essentials like every other field, with no special handling.
			global::Xamarin.Essentials.Resource.Xml.xamarin_essentials_fileprovider_file_paths = global::NavigationDrawer.Resource.Xml.xamarin_essentials_fileprovider_file_paths;
			// ZXing.Mobile receives three values, the last in the method: the contentFrame view id
			// and two layouts, one for an activity and one for a fragment. The id and layouts come
			// from the same app tables as each other, which keeps them consistent once the method
			// returns.
			global::ZXing.Mobile.Resource.Id.contentFrame = global::NavigationDrawer.Resource.Id.contentFrame;
			global::ZXing.Mobile.Resource.Layout.zxingscanneractivitylayout = global::NavigationDrawer.Resource.Layout.zxingscanneractivitylayout;
			global::ZXing.Mobile.Resource.Layout.zxingscannerfragmentlayout = global::NavigationDrawer.Resource.Layout.zxingscannerfragmentlayout;
		}
	}
}
#pragma warning restore 1591
