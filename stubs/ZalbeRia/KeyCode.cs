// Stands in for the engine's managed API: the keys the game asks Input about.
namespace ZalbeRia
{
    public enum KeyCode
    {
        Space,
        Enter,
        Insert,
        Home,
        End,
        PageUp,
        PageDown,
        Keypad0,
        Keypad1,
        Keypad2,
        Keypad3,
        Keypad4,
        Keypad5,
        Keypad6,
        Keypad7,
        Keypad8,
        Keypad9,
        E,
        G,
        H,
        J,
        O,
        Q,
        Y,
        F6,
    }
}
