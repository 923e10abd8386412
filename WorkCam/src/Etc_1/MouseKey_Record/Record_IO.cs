/*
 * Supports replay of recorded input. One method measures the gap between two recorded event times
 * held in RecordData, and the other turns a WinForms virtual key into the InputInterceptor KeyCode
 * used to send it as a scan code. The translation is a single switch that starts from KeyCode.A,
 * so any unlisted key comes back as A, including a key value combined with modifier bits. Several
 * distinct keys collapse onto one code, such as the left and right Windows keys or the left and
 * right Control keys.
 */
using InputInterceptorNS;
using WorkCam.Data;

namespace WorkCam.Etc_1.MouseKey_Record
{
    /// <summary>
    /// Holds no state of its own; the methods read only their argument or the static RecordData
    /// times.
    /// </summary>
    public class Record_IO
    {
        /// <summary>
        /// Returns milliseconds from _Event_Start_Time to _Event_End_Time; for example, a start at
        /// 10.000 s and an end at 10.250 s give 250.0. The result is negative if the end is
        /// earlier, and both times must be set before the call.
        /// </summary>
        public double Get_DelayTime_ofEvent()
        {
            return (RecordData._Event_End_Time - RecordData._Event_Start_Time).TotalMilliseconds;
        }


        /// <summary>
        /// Maps one virtual key to a scan-code KeyCode. The match is exact on the whole Keys value,
        /// so a KeyData value such as Shift+A falls through to the default, and callers should pass
        /// a KeyCode without modifiers.
        /// </summary>
        public KeyCode Translate_VKC_ToScanCode(System.Windows.Forms.Keys virtual_key)
        {
            //*https://msdn.microsoft.com/en-us/library/system.windows.forms.keys(v=vs.110).aspx

            KeyCode scan_code = KeyCode.A;


            // Keys such as Tab, Space or F5 hit their own case, while anything unmatched keeps the
            // initial KeyCode.A, so an unknown key replays as A instead of failing.
            switch (virtual_key)
            {
                case System.Windows.Forms.Keys.Escape: scan_code = KeyCode.Escape;                     break;
                // Back, Capital, Prior and Next are the WinForms names for Backspace, Caps Lock,
                // Page Up and Page Down.
                case System.Windows.Forms.Keys.Back: scan_code = KeyCode.Backspace;                    break;
                case System.Windows.Forms.Keys.Tab: scan_code = KeyCode.Tab;                        break;
                case System.Windows.Forms.Keys.Capital: scan_code = KeyCode.CapsLock;                   break;
                // KanaMode shares its numeric value with HangulMode in the Keys enum, so a Hangul
                // mode key also lands in this case.
                case System.Windows.Forms.Keys.KanaMode: scan_code = KeyCode.Hangule_Eng_106;                   break;
                // Both Windows keys map to one code, so replay cannot tell left from right.
                case System.Windows.Forms.Keys.LWin: scan_code = KeyCode.WindowsKey;                      break;
                case System.Windows.Forms.Keys.RWin: scan_code = KeyCode.WindowsKey;                   break;
                case System.Windows.Forms.Keys.Menu: scan_code = KeyCode.Menu;                      break;
                case System.Windows.Forms.Keys.Space: scan_code = KeyCode.Space;                      break;
                case System.Windows.Forms.Keys.Insert: scan_code = KeyCode.Insert;                     break;
                case System.Windows.Forms.Keys.Delete: scan_code = KeyCode.Delete;                     break;
                case System.Windows.Forms.Keys.Home: scan_code = KeyCode.Home;                       break;
                case System.Windows.Forms.Keys.End: scan_code = KeyCode.End;                        break;
                case System.Windows.Forms.Keys.Prior: scan_code = KeyCode.PageUp;                     break;
                case System.Windows.Forms.Keys.Next: scan_code = KeyCode.PageDown;                     break;
                case System.Windows.Forms.Keys.LShiftKey: scan_code = KeyCode.LeftShift;                   break;
                case System.Windows.Forms.Keys.RShiftKey: scan_code = KeyCode.RightShift;                   break;
                // Left and right Control share one code, while Shift keeps separate left and right
                // codes above.
                case System.Windows.Forms.Keys.LControlKey: scan_code = KeyCode.Control;                   break;
                case System.Windows.Forms.Keys.RControlKey: scan_code = KeyCode.Control;                   break;
                // Keys.Alt is the modifier bit, not a key code. A plain Alt key press arrives as
                // Keys.Menu and is handled by the Menu case above.
                case System.Windows.Forms.Keys.Alt: scan_code = KeyCode.RightAlt;                      break;

                // D0 to D9 are the top-row digit keys, separate from the numeric keypad cases
                // further down.
                case System.Windows.Forms.Keys.D0: scan_code = KeyCode.Zero;                       break;
                case System.Windows.Forms.Keys.D1: scan_code = KeyCode.One;                        break;
                case System.Windows.Forms.Keys.D2: scan_code = KeyCode.Two;                        break;
                case System.Windows.Forms.Keys.D3: scan_code = KeyCode.Three;                      break;
                case System.Windows.Forms.Keys.D4: scan_code = KeyCode.Four;                       break;
                case System.Windows.Forms.Keys.D5: scan_code = KeyCode.Five;                       break;
                case System.Windows.Forms.Keys.D6: scan_code = KeyCode.Six;                        break;
                case System.Windows.Forms.Keys.D7: scan_code = KeyCode.Seven;                      break;
                case System.Windows.Forms.Keys.D8: scan_code = KeyCode.Eight;                      break;
                case System.Windows.Forms.Keys.D9: scan_code = KeyCode.Nine;                       break;

                // Letters map one to one, and the A case gives the same result as the default.
                case System.Windows.Forms.Keys.A: scan_code = KeyCode.A;                          break;
                case System.Windows.Forms.Keys.B: scan_code = KeyCode.B;                          break;
                case System.Windows.Forms.Keys.C: scan_code = KeyCode.C;                          break;
                case System.Windows.Forms.Keys.D: scan_code = KeyCode.D;                          break;
                case System.Windows.Forms.Keys.E: scan_code = KeyCode.E;                          break;
                case System.Windows.Forms.Keys.F: scan_code = KeyCode.F;                          break;
                case System.Windows.Forms.Keys.G: scan_code = KeyCode.G;                          break;
                case System.Windows.Forms.Keys.H: scan_code = KeyCode.H;                          break;
                case System.Windows.Forms.Keys.I: scan_code = KeyCode.I;                          break;
                case System.Windows.Forms.Keys.J: scan_code = KeyCode.J;                          break;
                case System.Windows.Forms.Keys.K: scan_code = KeyCode.K;                          break;
                case System.Windows.Forms.Keys.L: scan_code = KeyCode.L;                          break;
                case System.Windows.Forms.Keys.M: scan_code = KeyCode.M;                          break;
                case System.Windows.Forms.Keys.N: scan_code = KeyCode.N;                          break;
                case System.Windows.Forms.Keys.O: scan_code = KeyCode.O;                          break;
                case System.Windows.Forms.Keys.P: scan_code = KeyCode.P;                          break;
                case System.Windows.Forms.Keys.Q: scan_code = KeyCode.Q;                          break;
                case System.Windows.Forms.Keys.R: scan_code = KeyCode.R;                          break;
                case System.Windows.Forms.Keys.S: scan_code = KeyCode.S;                          break;
                case System.Windows.Forms.Keys.T: scan_code = KeyCode.T;                          break;
                case System.Windows.Forms.Keys.U: scan_code = KeyCode.U;                          break;
                case System.Windows.Forms.Keys.V: scan_code = KeyCode.V;                          break;
                case System.Windows.Forms.Keys.W: scan_code = KeyCode.W;                          break;
                case System.Windows.Forms.Keys.X: scan_code = KeyCode.X;                          break;
                case System.Windows.Forms.Keys.Y: scan_code = KeyCode.Y;                          break;
                case System.Windows.Forms.Keys.Z: scan_code = KeyCode.Z;                          break;

                // Function keys map one to one from F1 to F12; F13 and above have no case and
                // become A.
                case System.Windows.Forms.Keys.F1: scan_code = KeyCode.F1;                         break;
                case System.Windows.Forms.Keys.F2: scan_code = KeyCode.F2;                         break;
                case System.Windows.Forms.Keys.F3: scan_code = KeyCode.F3;                         break;
                case System.Windows.Forms.Keys.F4: scan_code = KeyCode.F4;                         break;
                case System.Windows.Forms.Keys.F5: scan_code = KeyCode.F5;                         break;
                case System.Windows.Forms.Keys.F6: scan_code = KeyCode.F6;                         break;
                case System.Windows.Forms.Keys.F7: scan_code = KeyCode.F7;                         break;
                case System.Windows.Forms.Keys.F8: scan_code = KeyCode.F8;                         break;
                case System.Windows.Forms.Keys.F9: scan_code = KeyCode.F9;                         break;
                case System.Windows.Forms.Keys.F10: scan_code = KeyCode.F10;                        break;
                case System.Windows.Forms.Keys.F11: scan_code = KeyCode.F11;                        break;
                case System.Windows.Forms.Keys.F12: scan_code = KeyCode.F12;                        break;

                // The arrow keys here and the keypad digits below can produce the same KeyCode.
                case System.Windows.Forms.Keys.Left: scan_code = KeyCode.Left;                       break;
                case System.Windows.Forms.Keys.Right: scan_code = KeyCode.Right;                      break;
                case System.Windows.Forms.Keys.Up: scan_code = KeyCode.Up;                         break;
                case System.Windows.Forms.Keys.Down: scan_code = KeyCode.Down;                       break;

                // Keypad digits map to the navigation key printed on the same keypad key with Num
                // Lock off; for example, NumPad7 gives Home and NumPad8 gives Up, so replayed
                // keypad digits come out as these navigation codes.
                case System.Windows.Forms.Keys.NumPad0: scan_code = KeyCode.Insert;                    break;
                case System.Windows.Forms.Keys.NumPad1: scan_code = KeyCode.End;                       break;
                case System.Windows.Forms.Keys.NumPad2: scan_code = KeyCode.Down;                      break;
                case System.Windows.Forms.Keys.NumPad3: scan_code = KeyCode.PageDown;                   break;
                case System.Windows.Forms.Keys.NumPad4: scan_code = KeyCode.Left;                      break;
                // Keypad 5 has no navigation meaning, so it keeps its own code.
                case System.Windows.Forms.Keys.NumPad5: scan_code = KeyCode.Numpad5;                   break;
                case System.Windows.Forms.Keys.NumPad6: scan_code = KeyCode.Right;                     break;
                case System.Windows.Forms.Keys.NumPad7: scan_code = KeyCode.Home;                      break;
                case System.Windows.Forms.Keys.NumPad8: scan_code = KeyCode.Up;                        break;
                case System.Windows.Forms.Keys.NumPad9: scan_code = KeyCode.PageUp;                    break;
                case System.Windows.Forms.Keys.NumLock: scan_code = KeyCode.NumLock;                     break;
                case System.Windows.Forms.Keys.Divide: scan_code = KeyCode.Slash;                      break;
                case System.Windows.Forms.Keys.Multiply: scan_code = KeyCode.PrintScreen;                  break;
                case System.Windows.Forms.Keys.OemMinus: scan_code = KeyCode.NumpadMinus;                  break;
                case System.Windows.Forms.Keys.Oemplus: scan_code = KeyCode.NumpadPlus;                   break;

                // Return is the WinForms name for Enter, and the keypad Enter also reports as
                // Return, so both replay as this one code.
                case System.Windows.Forms.Keys.Return: scan_code = KeyCode.Enter;         break;

                // Snapshot is the WinForms name for Print Screen.
                case System.Windows.Forms.Keys.Snapshot: scan_code = KeyCode.PrintScreen;              break;
                case System.Windows.Forms.Keys.Scroll: scan_code = KeyCode.ScrollLock;                  break;
            }

            return scan_code;
        }

        
    }
}
