/*
 * Carries the user, menu and IP address details that audit logging attaches to saved changes; the
 * description fields are not set here and are filled later from the database.
 */
namespace DAL.BasicData
{
    public class LogData
    {
        public string IPAddress;

        public int UserCode;

        public int MenuCode;

        public string UserNameWin;

        public string UserDescription;

        public string UserDescriptionAr;

        public string MenuDescription;

        public string MenuDescriptionAr;

        public string Remarks;

        public string RemarksAr;

        public bool IsAuditingDataEnabled;

        public static LogData CreateLogData(string iPAddress, int userCode, int menuCode, string userNameWin, bool IsAuditingDataEnabled)
        {
            // With auditing off only the flag is set, and every other field keeps its default.
            if (IsAuditingDataEnabled)
                return new LogData() { IPAddress = iPAddress, UserCode = userCode, MenuCode = menuCode, UserNameWin = userNameWin, IsAuditingDataEnabled = true };

            else
                return new LogData() { IsAuditingDataEnabled = false };
        }
    }
}
