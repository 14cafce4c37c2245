/*
 * Declares a class whose only constructor is private, so no outside code can create it.
 */
using Quarovel.Tools.ConfigFile;

namespace VPSController.VpsUtility
{
    public class EvteToGsx
    {
        private EvteToGsx() { }
    }
}
