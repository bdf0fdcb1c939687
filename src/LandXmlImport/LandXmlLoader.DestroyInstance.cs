/*
 * Releases the loader in the Delphi manner by handing it to TObjectHelper.Free.
 */
using Borland.Delphi;
using Borland.Vcl;

namespace LandXmlImport
{
    internal partial class LandXmlLoader
    {
        #region Delphi Method

        /*
          Frees the instance.
          Dephi compatibility section.
        */
        public void DestroyInstance()
        {
            TObjectHelper.Free(this);
        }
        #endregion Methods
    }
}
