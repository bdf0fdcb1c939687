namespace ItemModels
{
    using System.Runtime.InteropServices;
    /// <summary>
    /// Copies share the item reference.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct ItemHolder
    {
        public i7BUZUj7MBGfWiZX4P7.FOt7nOjCDjTHBM9TI4H Item;
    }
}
