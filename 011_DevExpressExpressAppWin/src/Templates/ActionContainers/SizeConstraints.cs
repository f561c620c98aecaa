/*
 * Flag values: None is 0 and LockSize is LockWidth | LockHeight, which equals 3.
 */
using System;

namespace DevExpress.ExpressApp.Win.Templates.ActionContainers {
    [Flags]
    public enum SizeConstraints { None = 0x00, LockWidth = 0x01, LockHeight = 0x02, LockSize = LockWidth | LockHeight }
}
