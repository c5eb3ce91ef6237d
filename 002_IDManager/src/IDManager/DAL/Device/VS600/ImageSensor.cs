namespace IDManager.DAL.Device.VS600
{
    /// <summary>
    /// Picture sizes the VS600 image sensor gives, in pixels. The picture viewer accepts files down
    /// to the minimum divided by the Bayer factor (a binned picture) and up to the full sensor.
    /// </summary>
    public static class ImageSensor
    {
        public const uint WMin = 64;
        public const uint HMin = 64;
        public const uint WMax = 2592;
        public const uint HMax = 2048;
        public const int BayerMultiple = 2;
    }
}
