/*
 * Holds the hotkey table as four parallel static lists, where each position is one hotkey: whether
 * it is on, its index, its display name and its assigned NormalKey. The Set_ methods append the
 * default entries and must each run once before any lookup, because the lookups index the lists
 * directly. A key event is matched by converting each enabled entry to a WinForms Keys value and
 * comparing it with the event's KeyCode. The matching index is returned and also kept in
 * _Selected_Hotkey_Index.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace WorkCam.Etc_1.HotKey
{
    public class Hot_Key
    {
        //Parameters
        #region
        public static string _HotKeySaving_PathFilename = @"C:\ProgramData\DralaTra\WorkCam_Pro\HotKey_Contents.txt";

        /// <summary>
        /// The lists share positions, so index i in one list belongs with index i in the others.
        /// Calling a Set_ method twice appends past _Total_Hotkey_Count, and the lookups only read
        /// the first two slots.
        /// </summary>
        public static List<bool> _Enable_List = new List<bool>();
        public static List<int> _Index_List = new List<int>();
        public static List<string> _Name_List = new List<string>();
        public static List<NormalKey> _NormalKey_List = new List<NormalKey>();

        /// <summary>
        /// Bounds every loop over the lists, so each Set_ method must supply at least this many
        /// entries or the lookups throw ArgumentOutOfRangeException.
        /// </summary>
        public static readonly int _Total_Hotkey_Count = 2;
        /// <summary>
        /// -1 means the last scanned key matched no enabled hotkey.
        /// </summary>
        public static int _Selected_Hotkey_Index = -1;
        #endregion
        
        //Program Functions
        #region
        public static void Set_DefaultEnable()
        {
            //기본 키값 설정(값 초기화)
            _Enable_List.Add(true);
            _Enable_List.Add(true);
        }
        public static void Set_Index()
        {
            // Fills 0 and 1 for the two hotkeys.
            for(int ii=0; ii<_Total_Hotkey_Count; ii++) { _Index_List.Add(ii); }
        }
        public static void Set_DefaultName()
        {
           
            _Name_List.Add("녹화 시작, 중지");
            _Name_List.Add("재생 시작, 중지");
            
        }

        public static void Set_DefaultNormalkey()
        {
            
            // 1) 키
            _NormalKey_List.Add(NormalKey.F2);
            
            // Index 0 defaults to F2 and index 1 to F7, in the same order as the names above.
            _NormalKey_List.Add(NormalKey.F7);
            
        }

        /// <summary>
        /// Returns the text shown for a hotkey. For example, NormalKey.Number_3 gives "D3", the
        /// WinForms Keys name for the top-row 3, while F7 gives "F7" from the enum name itself.
        /// </summary>
        public static string Get_Hotkey_WithKeyNum(int key_num)
        {
            string normal = "";

            NormalKey reg_key = _NormalKey_List[key_num];

            
            switch (reg_key)
            {
                case NormalKey.Number_0: normal = "D0"; break;
                case NormalKey.Number_1: normal = "D1"; break;
                case NormalKey.Number_2: normal = "D2"; break;
                case NormalKey.Number_3: normal = "D3"; break;
                case NormalKey.Number_4: normal = "D4"; break;
                case NormalKey.Number_5: normal = "D5"; break;
                case NormalKey.Number_6: normal = "D6"; break;
                case NormalKey.Number_7: normal = "D7"; break;
                case NormalKey.Number_8: normal = "D8"; break;
                case NormalKey.Number_9: normal = "D9"; break;
                // Every key other than the ten digits uses its NormalKey name unchanged.
                default: normal = reg_key.ToString(); break;
            }
            return normal;
        }


        /// <summary>
        /// Scans the hotkeys in index order and returns the first enabled one whose key equals
        /// e.KeyCode. For example, pressing F7 with both hotkeys enabled and the defaults loaded
        /// returns 1. KeyCode carries no modifier bits, so Ctrl+F7 matches as well.
        /// </summary>
        public static int Get_HotkeyIndex(KeyEventArgs e)
        {
            for (int ii = 0; ii < _Total_Hotkey_Count; ii++)
            {
                // A disabled hotkey is skipped, so its key never matches even though it stays in
                // the list.
                if (_Enable_List[ii] == false) { continue; }

                //설정된 키값을 스캔
                Keys key = Get_Keys_ForWinforms(ii);

                //Key Found
                if (e.KeyCode == key)
                {
                    _Selected_Hotkey_Index = ii;
                    return ii;
                }
            }

            // Cleared on a miss so that an index from an earlier press is not left behind.
            _Selected_Hotkey_Index = -1;

            return -1;
        }

        /// <summary>
        /// Every NormalKey has a case here; Keys.A is only the starting value.
        /// </summary>
        public static Keys Get_Keys_ForWinforms(int hotkey_index)
        {
            Keys key = System.Windows.Forms.Keys.A;
            
            // Reads the same list slot as Get_Hotkey_WithKeyNum, so an index at or beyond the list
            // size throws before any case is tried.
            switch (_NormalKey_List[hotkey_index])
            {
                case NormalKey.A: key = Keys.A; break;
                case NormalKey.B: key = Keys.B; break;
                case NormalKey.C: key = Keys.C; break;
                case NormalKey.D: key = Keys.D; break;
                case NormalKey.E: key = Keys.E; break;
                case NormalKey.F: key = Keys.F; break;
                case NormalKey.G: key = Keys.G; break;
                case NormalKey.H: key = Keys.H; break;
                case NormalKey.I: key = Keys.I; break;
                case NormalKey.J: key = Keys.J; break;
                case NormalKey.K: key = Keys.K; break;
                case NormalKey.L: key = Keys.L; break;
                case NormalKey.M: key = Keys.M; break;
                case NormalKey.N: key = Keys.N; break;
                case NormalKey.O: key = Keys.O; break;
                case NormalKey.P: key = Keys.P; break;
                case NormalKey.Q: key = Keys.Q; break;
                case NormalKey.R: key = Keys.R; break;
                case NormalKey.S: key = Keys.S; break;
                case NormalKey.T: key = Keys.T; break;
                case NormalKey.U: key = Keys.U; break;
                case NormalKey.V: key = Keys.V; break;
                case NormalKey.W: key = Keys.W; break;
                case NormalKey.X: key = Keys.X; break;
                case NormalKey.Y: key = Keys.Y; break;
                case NormalKey.Z: key = Keys.Z; break;
                case NormalKey.Number_0: key = Keys.D0; break;
                case NormalKey.Number_1: key = Keys.D1; break;
                case NormalKey.Number_2: key = Keys.D2; break;
                case NormalKey.Number_3: key = Keys.D3; break;
                case NormalKey.Number_4: key = Keys.D4; break;
                case NormalKey.Number_5: key = Keys.D5; break;
                case NormalKey.Number_6: key = Keys.D6; break;
                case NormalKey.Number_7: key = Keys.D7; break;
                case NormalKey.Number_8: key = Keys.D8; break;
                case NormalKey.Number_9: key = Keys.D9; break;
                case NormalKey.F1: key = Keys.F1; break;
                case NormalKey.F2: key = Keys.F2; break;
                case NormalKey.F3: key = Keys.F3; break;
                case NormalKey.F4: key = Keys.F4; break;
                case NormalKey.F5: key = Keys.F5; break;
                case NormalKey.F6: key = Keys.F6; break;
                case NormalKey.F7: key = Keys.F7; break;
                case NormalKey.F8: key = Keys.F8; break;
                case NormalKey.F9: key = Keys.F9; break;
                case NormalKey.F10: key = Keys.F10; break;
                case NormalKey.F11: key = Keys.F11; break;
                case NormalKey.F12: key = Keys.F12; break;
                case NormalKey.Esc: key = Keys.Escape; break;
                case NormalKey.Enter: key = Keys.Return; break;
            }

            return key;

        }
        #endregion



    }
}
