using System;
using System.Drawing;
using System.Windows.Forms;

using Smart_AutoClick.Adv;
using Smart_AutoClick.Data;
using Smart_AutoClick.Etc_1.Hot_Key;

namespace Smart_AutoClick
{
    /// <summary>
    /// The main window. Its Load starts every other class: the settings files, the hotkeys and the
    /// advertisement and use-period checks. Closing it saves what it shows for the next start.
    /// </summary>
    public partial class frmMain : Form
    {
        /*------------------------------------------------------------
         * Field
         --------------------------------------------------------------*/
        public Check_Eyecover __Check_Eyecover = new Check_Eyecover();               // 광고, 사용 기간 확인
        private Program_Setting_IO __ProgramSetting_IO = new Program_Setting_IO();   // 설정 파일 읽기, 쓰기
        /*------------------------------------------------------------
         * Field
         -------------------------------------------------------------*/


        public frmMain()
        {
            InitializeComponent();
        }


        /*------------------------------------------------------------
         * Method
         --------------------------------------------------------------*/
        /*
         * 메인 창 로드
         */
        private void frmMain_Load(object sender, EventArgs e)
        {
            __ProgramSetting_IO.Process_FolderFile(this);                   // 파일 / 폴더 처리하기 - 가장 먼저

            // Load_HotKey_FromFile assigns by index, so the lists are filled with the defaults first.
            HotKey.Set_DefaultEnable();
            HotKey.Set_Index();
            HotKey.Set_DefaultName();
            HotKey.Set_DefaultCtrl();
            HotKey.Set_DefaultShift();
            HotKey.Set_DefaultAlt();
            HotKey.Set_DefaultNormalkey();

            __ProgramSetting_IO.Check_Version_OfProgramSettingFile();      // 일반 설정
            __ProgramSetting_IO.Load_ProgramSettings_FromFile();
            __ProgramSetting_IO.Check_Version_OfWindowLocationFile();      // 창 위치
            __ProgramSetting_IO.Load_WindowLocation_FromFile();
            __ProgramSetting_IO.Check_Version_OfWindowSizeFile();          // 창 크기
            __ProgramSetting_IO.Load_WindowSize_FromFile();
            __ProgramSetting_IO.Check_Version_OfHotkeySettingFile();       // 단축키
            __ProgramSetting_IO.Load_HotKey_FromFile();

            Output_Settings_ToForm();
            Check_Adv_UseDuration();
        }

        /*
         * 단축키 눌림 - 작업 시작, 종료
         */
        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            switch (HotKey.Get_HotkeyIndex(e))
            {
                case 0: // 시작, 종료
                    Curr_State._Work_Kind = (Curr_State._Work_Kind == WorkKind.Clicking) ? WorkKind.None : WorkKind.Clicking;
                    break;
                case 1: // 스마트 클릭 등록
                    Curr_State._Work_Kind = (Curr_State._Work_Kind == WorkKind.SmartClick_Register) ? WorkKind.None : WorkKind.SmartClick_Register;
                    break;
                default:
                    return;
            }

            lblWork_Kind.Text = "현재 작업 : " + Curr_State._Work_Kind.ToString();
        }

        /*
         * 메인 창 닫기 - 현재 위치, 크기, 설정 저장
         */
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            Info_WindowLocation._MainWindow_X = Location.X;
            Info_WindowLocation._MainWindow_Y = Location.Y;

            if (Curr_State._Click_Kind == ClickMode.SmartClick)
            {
                Info_WindowSize._MainWindow_SmartClick_Width = Size.Width;
                Info_WindowSize._MainWindow_SmartClick_Height = Size.Height;
            }
            else
            {
                Info_WindowSize._MainWindow_NormalClick_Width = Size.Width;
                Info_WindowSize._MainWindow_NormalClick_Height = Size.Height;
            }

            __ProgramSetting_IO.Save_ProgramSettings_ToFile(this);
            __ProgramSetting_IO.Save_WindowLocation_ToFile();
            __ProgramSetting_IO.Save_WindowSize_ToFile();
            __ProgramSetting_IO.Save_HotKey_ToFile();
        }

        /*
         * 불러온 설정을 메인 창에 출력
         */
        private void Output_Settings_ToForm()
        {
            txtClick_Count.Text = Curr_State._Clicking_Count.ToString();

            Location = new Point(Info_WindowLocation._MainWindow_X, Info_WindowLocation._MainWindow_Y);
            if (Curr_State._Click_Kind == ClickMode.SmartClick)
                Size = new Size(Info_WindowSize._MainWindow_SmartClick_Width, Info_WindowSize._MainWindow_SmartClick_Height);
            else
                Size = new Size(Info_WindowSize._MainWindow_NormalClick_Width, Info_WindowSize._MainWindow_NormalClick_Height);

            TopMost = Curr_State._Is_TopMost_MainForm;

            lblHotKey_0.Text = HotKey._Name_List[0] + " : " + HotKey.Get_Hotkey_WithKeyNum(0);
            lblHotKey_1.Text = HotKey._Name_List[1] + " : " + HotKey.Get_Hotkey_WithKeyNum(1);
            lblWork_Kind.Text = "현재 작업 : " + Curr_State._Work_Kind.ToString();
        }

        /*
         * 광고 출력, 사용 기간 확인
         */
        private void Check_Adv_UseDuration()
        {
            __Check_Eyecover.Get_TimeSpanAllowAdv_FromServer();
            __Check_Eyecover.Is_OutputAdvTime();

            if (__Check_Eyecover.Is_Output_AdvTime)
            {
                __Check_Eyecover.Output_Url_ToDefaultBrowser();
                __Check_Eyecover.Save_CurrTime_ForAdvertise();
            }

            // Runs on every start; the program keeps working after the proposal.
            if (__Check_Eyecover.Is_Expired_OfUseDuration())
            {
                MessageBox.Show("사용 기간(1년)이 지났습니다.\r\n계속 사용하시려면 프로그램 구입을 부탁드립니다.", "알림",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /*------------------------------------------------------------
         * Method
         -------------------------------------------------------------*/
    } // end of class
} // end of namespace
