/*
 * Process-wide static settings for the VIID platform link: base address, identifiers, account
 * credentials, local endpoint, relative resource paths for system, image and community door calls,
 * and the request content type. Every field is a mutable static, so all code in the process reads
 * and writes one shared copy; RegisterFlag starts false.
 */
using System;

namespace ManagerCenter.VIID
{
    /// <summary>
    /// 系统配置类
    /// </summary>
    public class Config
    {
        /// <summary>
        /// 平台地址
        /// </summary>
        public static String VIID_HttpBase = "http://203.0.113.10:8120";

        /// <summary>
        /// VIID_ID and VIID_Identify start equal but are separate fields, so changing one leaves
        /// the other as it was.
        /// </summary>
        public static string VIID_ID = "VIID_ID_PLACEHOLDER";
        public static string VIID_Identify = "VIID_ID_PLACEHOLDER";
        public static string VIID_CommunityID = "VIID_COMMUNITY_ID_PLACEHOLDER";
        public static string VIID_DataSourceID = "VIID_DATASOURCE_ID_PLACEHOLDER";

        public static string VIID_Account = "ACCOUNT_PLACEHOLDER";
        public static string VIID_Pwd = "PASSWORD_PLACEHOLDER";

        public static string VIID_LocalIP = "203.0.113.20";

        public static int VIID_LocalPort = 8120;

        public static string RegisterStr = "/VIID/System/Register";
        public static string UnRegisterStr = "/VIID/System/UnRegister";
        public static string KeepaliveStr = "/VIID/System/Keepalive";

        public static string ImagesStr = "/VIID/Images";

        public static string DoorEventsStr = "/VIID/Community/DoorEvents";
        public static string DoorDevicesStr = "/VIID/Community/DoorDevices";
        public static string DoorInfosStr = "/VIID/Community/DoorInfos";

        public static string ContentTypeStr = "application/VIID+JSON;charset=UTF-8";

        /// <summary>
        /// 注册状态
        /// </summary>
        public static bool RegisterFlag = false;
    }
}
