/*
 * Declares three positions numbered from zero, with None as the default.
 */
namespace IDManager.View.Reading.Depth {
    public enum ValueScalePosition {
        None,
        Hight,
        Low
    }
}
