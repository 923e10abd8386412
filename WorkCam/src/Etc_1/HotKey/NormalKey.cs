namespace WorkCam.Etc_1.HotKey
{
    /// <summary>
    /// Key of a hotkey. The names are those of wndOption_Edit's key list, which parses them back,
    /// and of the hotkey file.
    /// </summary>
    public enum NormalKey
    {
        Number_0,
        Number_1,
        Number_2,
        Number_3,
        Number_4,
        Number_5,
        Number_6,
        Number_7,
        Number_8,
        Number_9,

        A,
        B,
        C,
        D,
        E,
        F,
        G,
        H,
        I,
        J,
        K,
        L,
        M,
        N,
        O,
        P,
        Q,
        R,
        S,
        T,
        U,
        V,
        W,
        X,
        Y,
        Z,

        F1,
        F2,
        F3,
        F4,
        F5,
        F6,
        F7,
        F8,
        F9,
        F10,
        F11,
        F12,

        Esc,
        Enter
    }
}
