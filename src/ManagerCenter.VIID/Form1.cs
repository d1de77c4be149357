/*
 * Main window whose constructor sets the root path, turns logging on, then makes one exchange
 * expecting an authentication challenge and passes its WWW-Authenticate header to a second helper.
 */
using System.Windows.Forms;
using ManagerCenter.VIID.Sv;
using ManagerCenter.Base;
using ManagerCenter.IO;
namespace ManagerCenter.VIID
{
    /// <summary>
    /// 主窗口ui
    /// </summary>
    public partial class Form1 : Form
    {
       

        public Form1()
        {
            InitializeComponent();


            Base.Config.RootPath = Application.StartupPath;
            LogWrite.enableflag = true;
            LogWrite.Add_log_common("启动");

            //test
            Http.MyHttpResponse response = new RegisterHelper_MyHttp().Operate_Unauthorized();
          // The header comes from the first helper's response but goes to a new helper instance,
          // so nothing stored on the first instance is reused.
          string authenticateHeader =  response.HTTPResponseHeader["WWW-Authenticate"];
          RegisterHelper_MyHttp help = new RegisterHelper_MyHttp();
          help.Operate_Authenticate(authenticateHeader);


        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
