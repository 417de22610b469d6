/*
 * Shared constants for the client proxy: a temp folder name, a ping period, a file size limit,
 * remote facade paths and the full date range used by list views.
 */
namespace PELDEBEX.Client.Access.Proxy
{
	public class Constants
	{
		public const string TempFolder="temp";
		public const int PingPeriod=120000;
		/// <summary>
		/// 1048576 equals 1024*1024.
		/// </summary>
		public const int ProgressBarDisplayMaxFileSize=1048576;
		/// <summary>
		/// Each facade path starts with a slash and ends in ".rem", one per data area.
		/// </summary>
		public const string TASK_REPORT_FACADE_URI="/TaskReportDB.rem";
		public const string TASK_STATUS_FACADE_URI="/TaskStatusDB.rem";
		public const string TASK_TEMPLATE_FACADE_URI="/TaskTemplateDB.rem";
		public const string TASK_TEMPLATE_LIST_BUILD_FACADE_URI="/TaskTemplateListBuildDB.rem";
		public const string TASK_TYPE_FACADE_URI="/TaskTypeDB.rem";
		public const string TAX_FACADE_URI="/TaxDB.rem";
		public const string TICKET_CATEGORY_FACADE_URI="/TicketCategoryDB.rem";
		public const string TICKET_STATUS_FACADE_URI="/TicketStatusDB.rem";
		public const string USER_EXTENSION_FACADE_URI="/UserExtensionDB.rem";
		public const string USER_FACADE_URI="/UserDB.rem";
		public const string USER_SETTING_FACADE_URI="/UserSettingDB.rem";
		public const string USER_SMS_NUMBER_FACADE_URI="/UserSMSNumberDB.rem";
		// The widest date range of the list views: a range from AllFromTime to AllToTime is not filtered.
		public static readonly System.DateTime AllFromTime=new System.DateTime(1753, 1, 1);
		public static readonly System.DateTime AllToTime=new System.DateTime(9999, 12, 31);

		/// <summary>
		/// All members are const or static, so an instance holds no state.
		/// </summary>
		public Constants()
		{
		}
	}
}
