/*
 * What a skin's XML file says about the skin: its name, description and version, shown on the
 * settings page. The settings page reads the file with XmlSerializer, so the class and its
 * members are public.
 */
namespace FMRTE_GUI.Pages
{
    public class SkinInfo
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public string Version { get; set; }
    }
}
