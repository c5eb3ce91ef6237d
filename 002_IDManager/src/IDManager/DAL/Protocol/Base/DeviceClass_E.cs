/*
 * Lists device classes numbered from zero: Unknown is 0 and Maximum is 4.
 */
namespace IDManager.DAL.Protocol.Base {
    public enum DeviceClass_E {
        Unknown = 0,
        FixedMount,
        HandHeld,
        Mobility,
        Maximum,
    }
}
