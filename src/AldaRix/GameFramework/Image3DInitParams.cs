namespace AldaRix.GameFramework
{
    /// <summary>
    /// How Image3D sets up a 3D preview: the image it draws into, the camera, the root and model
    /// placement, the light and whether the model can be turned by dragging.
    /// </summary>
    public class Image3DInitParams
    {
        public PELLAREX.TMImage targetImage;
        public float fov;
        public ZalbeRia.Vector2 targetResolution;
        public ZalbeRia.Vector3 camPos;
        public ZalbeRia.Vector3 camEuler;
        public ZalbeRia.Vector3 rootPos;
        public ZalbeRia.Vector3 rootEuler;
        public ZalbeRia.Vector3 modelPos;
        public ZalbeRia.Vector3 modelEuler;
        public ZalbeRia.Vector3 lightPos;
        public float lightIntensity;
        public bool canDrag;
        public bool isEquip;
        public bool useLDR;
    }
}
