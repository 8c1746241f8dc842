namespace AldaRix.GameLogic
{
    /// <summary>
    /// One character of a server in the login-time list: id, name, occupation, level, last
    /// login time, combat power, total and monthly pay.
    /// </summary>
    public class Roleid
    {
        public int Item1 { get; set; }

        public string Item2 { get; set; }

        public int Item3 { get; set; }

        public int Item4 { get; set; }

        public long Item5 { get; set; }

        public long Item6 { get; set; }

        public int Item7 { get; set; }

        public int Item8 { get; set; }
    }
}
