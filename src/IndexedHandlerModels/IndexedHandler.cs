/*
 * Delegate receiving a sender object and an Int32 index, and returning nothing.
 */
namespace IndexedHandlerModels
{
    using System;
    internal delegate void IndexedHandler(System.Object sender, Int32 index);
}
