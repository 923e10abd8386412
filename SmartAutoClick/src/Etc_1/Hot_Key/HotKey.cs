using System.Collections.Generic;

namespace Smart_AutoClick.Etc_1.Hot_Key
{
    /**
     *  단축키
     */
    public class HotKey
    {
        /*------------------------------------------------------------
         * Field
         --------------------------------------------------------------*/
        /* 시스템 변수 ---------| System Variable */
        public static string _HotKeySaving_PathFilename = @"C:\ProgramData\DralaTra\SmartAutoClick\HotKey_Contents.txt";             // 단축키 설정 저장 위치

        /* 저장하고 있는 값 ---------| Save variable */
        public static List<bool> _Enable_List = new List<bool>();           // 해당 단축키 사용 여부
        /// <summary>
        /// These lists are parallel, so entry i of each describes the same hotkey. Every list must
        /// hold _Total_Hotkey_Count entries before hotkeys are matched, shown or loaded.
        /// </summary>
        public static List<int> _Index_List = new List<int>();              // Combobox 선택 인덱스
        public static List<string> _Name_List = new List<string>();         // 측정 명칭

        public static List<bool> _CombiKey_Ctrl_List = new List<bool>();    // Ctrl 상태값
        public static List<bool> _CombiKey_Shift_List = new List<bool>();   // Shift 상태값
        public static List<bool> _CombiKey_Alt_List = new List<bool>();     // Alt 상태값

        public static List<NormalKey> _NormalKey_List = new List<NormalKey>(); // 선택한 알파벳
        /*------------------------------------------------------------
         * Field
         -------------------------------------------------------------*/


        /*------------------------------------------------------------
         * Property
         --------------------------------------------------------------*/
        public static readonly int _Total_Hotkey_Count = 2;                 // 총 단축키 수
        /// <summary>
        /// Holds -1 when the last pressed key matched no enabled hotkey, otherwise the index into
        /// the parallel lists.
        /// </summary>
        public static int _Selected_Hotkey_Index = -1;                      // 지금 누른/사용한 단축키 인덱스
        /*------------------------------------------------------------
         * Property
         -------------------------------------------------------------*/


        /*------------------------------------------------------------
         * Method
         --------------------------------------------------------------*/
        /*
         * [단축키] 사용 여부를 기본값으로 설정하기
         */
        public static void Set_DefaultEnable()
        {
            _Enable_List.Add(true);
            // Adds one entry per hotkey. The number of Add calls here and in the other Set_Default
            // methods must equal _Total_Hotkey_Count, or indexing by hotkey number fails.
            _Enable_List.Add(true);
        }
        
        /*
         * [단축키] 인덱스 목록에 인덱스 추가
         */
        public static void Set_Index()
        {
            for (int i = 0; i < _Total_Hotkey_Count; i++)
                _Index_List.Add(i);
        }

        /*
         * [단축키] 이름 목록 추가 - 기본값
         */
        public static void Set_DefaultName()
        {
            _Name_List.Add("시작, 종료");
            // The order of the names fixes which hotkey index means which action in the other
            // lists.
            _Name_List.Add("스마트 클릭 등록 단축키");
        }

        /*
         * [단축키] 컨트롤 설정 추가 - 기본값
         */
        public static void Set_DefaultCtrl()
        {
            _CombiKey_Ctrl_List.Add(true);
            // Both default hotkeys use Ctrl, so the defaults are Ctrl+F2 and Ctrl+F3.
            _CombiKey_Ctrl_List.Add(true);
            
        }

        /*
         * [단축키] 시프트 설정 추가 - 기본값
         */
        public static void Set_DefaultShift()
        {
            _CombiKey_Shift_List.Add(false);
            _CombiKey_Shift_List.Add(false);
        }

        /*
         * [단축키] Alt 설정 추가 - 기본값
         */
        public static void Set_DefaultAlt()
        {
            _CombiKey_Alt_List.Add(false);
            _CombiKey_Alt_List.Add(false);
        }

        /*
         * [단축키] 일반 키 설정 추가
         */
        public static void Set_DefaultNormalkey()
        {
            _NormalKey_List.Add(NormalKey.F2);
            // F2 and F3 line up with indexes 0 and 1 of the name list.
            _NormalKey_List.Add(NormalKey.F3);
        }

        /*
         * [단축키] [KeyMemory 에서] 해당 인덱스의  단축키 문자열 얻어오기
         */
        public static string Get_Hotkey_WithKeyNum(int key_num)
        {
            string ctrl = "";
            string shift = "";
            string alt = "";
            string normal = "";

            // key_num must be below the count of every list, or the indexer throws
            // ArgumentOutOfRangeException.
            bool is_ctrl = _CombiKey_Ctrl_List[key_num];
            bool is_shift = _CombiKey_Shift_List[key_num];
            bool is_alt = _CombiKey_Alt_List[key_num];
            NormalKey normalkey = _NormalKey_List[key_num];

            if (is_ctrl)
                ctrl = "Ctrl+";

            if (is_shift)
                shift = "Shift+";
            
            if (is_alt)
                alt = "Alt+";

            normal = normalkey.ToString();

            // Modifiers always come in Ctrl, Shift, Alt order. For example, Ctrl and Shift with F3
            // gives "Ctrl+Shift+F3".
            return ctrl + shift + alt + normal;
        }

        /*
         * [단축키] 눌림을 감지한 KeyEventArgs e에 해당하는 단축키 인덱스 찾기
         */
        public static int Get_HotkeyIndex(System.Windows.Forms.KeyEventArgs e)
        {
            // The lowest index wins if two enabled hotkeys share the same combination.
            for (int i = 0; i < _Total_Hotkey_Count; i++)
            {
                // Each modifier must match exactly, both pressed and not pressed, so Ctrl+Shift+F2
                // does not fire a hotkey set to Ctrl+F2.
                if (_Enable_List[i] &&
                        e.KeyCode == Get_Keys_ForWinforms(i) &&
                        e.Alt == _CombiKey_Alt_List[i] &&
                        e.Control == _CombiKey_Ctrl_List[i] &&
                        e.Shift == _CombiKey_Shift_List[i])
                {
                    // Remembers the match so other code can read which hotkey was used without
                    // passing the index along.
                    _Selected_Hotkey_Index = i;
                    return _Selected_Hotkey_Index;
                }
            }

            // Resets to -1 on every miss, so a stale index never survives a non-matching key
            // press.
            _Selected_Hotkey_Index = -1;
            return _Selected_Hotkey_Index;
        }

        /*
         * " NormalKey _NormalKey_List " 열거형을 " Keys Winforms " 의 Keys 값로 변환
         */
        public static System.Windows.Forms.Keys Get_Keys_ForWinforms(int hotkey_index)
        {
            // Any NormalKey value without a case below falls back to Keys.A.
            System.Windows.Forms.Keys keys = System.Windows.Forms.Keys.A;

            // hotkey_index must be within _NormalKey_List, or the indexer throws.
            switch (_NormalKey_List[hotkey_index])
            {
                case NormalKey.A:
                    keys = System.Windows.Forms.Keys.A;
                    break;
                case NormalKey.B:
                    keys = System.Windows.Forms.Keys.B;
                    break;
                case NormalKey.C:
                    keys = System.Windows.Forms.Keys.C;
                    break;
                case NormalKey.D:
                    keys = System.Windows.Forms.Keys.D;
                    break;
                case NormalKey.E:
                    keys = System.Windows.Forms.Keys.E;
                    break;
                case NormalKey.F:
                    keys = System.Windows.Forms.Keys.F;
                    break;
                case NormalKey.G:
                    keys = System.Windows.Forms.Keys.G;
                    break;
                case NormalKey.H:
                    keys = System.Windows.Forms.Keys.H;
                    break;
                case NormalKey.I:
                    keys = System.Windows.Forms.Keys.I;
                    break;
                case NormalKey.J:
                    keys = System.Windows.Forms.Keys.J;
                    break;
                case NormalKey.K:
                    keys = System.Windows.Forms.Keys.K;
                    break;
                case NormalKey.L:
                    keys = System.Windows.Forms.Keys.L;
                    break;
                case NormalKey.M:
                    keys = System.Windows.Forms.Keys.M;
                    break;
                case NormalKey.N:
                    keys = System.Windows.Forms.Keys.N;
                    break;
                case NormalKey.O:
                    keys = System.Windows.Forms.Keys.O;
                    break;
                case NormalKey.P:
                    keys = System.Windows.Forms.Keys.P;
                    break;
                case NormalKey.Q:
                    keys = System.Windows.Forms.Keys.Q;
                    break;
                case NormalKey.R:
                    keys = System.Windows.Forms.Keys.R;
                    break;
                case NormalKey.S:
                    keys = System.Windows.Forms.Keys.S;
                    break;
                case NormalKey.T:
                    keys = System.Windows.Forms.Keys.T;
                    break;
                case NormalKey.U:
                    keys = System.Windows.Forms.Keys.U;
                    break;
                case NormalKey.V:
                    keys = System.Windows.Forms.Keys.V;
                    break;
                case NormalKey.W:
                    keys = System.Windows.Forms.Keys.W;
                    break;
                case NormalKey.X:
                    keys = System.Windows.Forms.Keys.X;
                    break;
                case NormalKey.Y:
                    keys = System.Windows.Forms.Keys.Y;
                    break;
                case NormalKey.Z:
                    keys = System.Windows.Forms.Keys.Z;
                    break;
                case NormalKey.Number_0:
                    // The digit-row keys map to Keys.D0 through D9, not to the numeric keypad
                    // keys.
                    keys = System.Windows.Forms.Keys.D0;
                    break;
                case NormalKey.Number_1:
                    keys = System.Windows.Forms.Keys.D1;
                    break;
                case NormalKey.Number_2:
                    keys = System.Windows.Forms.Keys.D2;
                    break;
                case NormalKey.Number_3:
                    keys = System.Windows.Forms.Keys.D3;
                    break;
                case NormalKey.Number_4:
                    keys = System.Windows.Forms.Keys.D4;
                    break;
                case NormalKey.Number_5:
                    keys = System.Windows.Forms.Keys.D5;
                    break;
                case NormalKey.Number_6:
                    keys = System.Windows.Forms.Keys.D6;
                    break;
                case NormalKey.Number_7:
                    keys = System.Windows.Forms.Keys.D7;
                    break;
                case NormalKey.Number_8:
                    keys = System.Windows.Forms.Keys.D8;
                    break;
                case NormalKey.Number_9:
                    keys = System.Windows.Forms.Keys.D9;
                    break;
                case NormalKey.F1:
                    keys = System.Windows.Forms.Keys.F1;
                    break;
                case NormalKey.F2:
                    keys = System.Windows.Forms.Keys.F2;
                    break;
                case NormalKey.F3:
                    keys = System.Windows.Forms.Keys.F3;
                    break;
                case NormalKey.F4:
                    keys = System.Windows.Forms.Keys.F4;
                    break;
                case NormalKey.F5:
                    keys = System.Windows.Forms.Keys.F5;
                    break;
                case NormalKey.F6:
                    keys = System.Windows.Forms.Keys.F6;
                    break;
                case NormalKey.F7:
                    keys = System.Windows.Forms.Keys.F7;
                    break;
                case NormalKey.F8:
                    keys = System.Windows.Forms.Keys.F8;
                    break;
                case NormalKey.F9:
                    keys = System.Windows.Forms.Keys.F9;
                    break;
                case NormalKey.F10:
                    keys = System.Windows.Forms.Keys.F10;
                    break;
                case NormalKey.F11:
                    keys = System.Windows.Forms.Keys.F11;
                    break;
                case NormalKey.F12:
                    keys = System.Windows.Forms.Keys.F12;
                    break;
                case NormalKey.Enter:
                    // WinForms reports the Enter key as Keys.Return.
                    keys = System.Windows.Forms.Keys.Return;
                    break;
            } // end of switch()

            return keys;
        }
        /*------------------------------------------------------------
         * Method
         --------------------------------------------------------------*/
    } // end of class
} // end of namespace
