/*
 * Declares a callback signature that takes one string, sn, and returns nothing.
 */
using System;

namespace IDManager.View.Update {
    public delegate void NotifyUpdateSucc(String sn);
}
