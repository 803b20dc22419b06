// Stand-in for the mod loader (BepInEx): the plug-in's attribute and base class.
namespace BepInEx
{
    public class BepInPlugin : System.Attribute
    {
        public BepInPlugin(string guid, string name, string version) { }
    }

    public class BaseUnityPlugin { }
}
