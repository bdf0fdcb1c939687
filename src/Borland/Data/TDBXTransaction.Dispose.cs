using System.Runtime.CompilerServices;

namespace Borland.Data
{
    public partial class TDBXTransaction
    {
        /// <summary>
        /// A transaction holds no resource of its own: the connection commits or rolls it back and
        /// unlinks it (activeConnection null) before freeing it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                Disposed_ = true;
            }
        }
    }
}
