namespace VALVAREX
{
    /// <summary>
    /// The resources of VALVAREX (Resource.resx). OcxState is the stored state of the Adobe viewer
    /// control; the resx holds none, so the viewer starts with its default state.
    /// </summary>
    internal class Resource
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("VALVAREX.Resource", typeof(Resource).Assembly);
                return resourceMan;
            }
        }

        internal static object OcxState
        {
            get { return ResourceManager.GetObject("OcxState"); }
        }
    }
}
