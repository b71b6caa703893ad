/// <summary>
/// A rewarded-ad request: which method of which object is called when the reward comes back.
/// </summary>
public class Reward
{
    public enum ADtype { Vides }

    public enum operType { Recharge }

    public class ADData
    {
        public ADtype adtype;
        public string ObjectName;
        public string OperFunName;
        public operType OperType;
        // -1 calls OperFunName with no argument; any other value is passed to it.
        public int OperValue;
    }
}
