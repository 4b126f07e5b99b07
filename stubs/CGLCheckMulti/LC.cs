// Stand-in for the licence dongle library CGLCheckMulti. No dongle is attached to this machine,
// so the check always answers 2 ("no key") and the programs run in their limited mode.
namespace CGLCheckMulti
{
    public static class LC
    {
        /// <summary>0 licensed, 2 no key, 3 to 5 dongle errors. Always 2: no key.</summary>
        public static int DCheck()
        {
            return 2;
        }
    }
}
