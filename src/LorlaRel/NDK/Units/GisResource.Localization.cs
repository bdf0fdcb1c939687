/*
 * Loads localized strings into GisResource from a callback, a text block or an ini-file section.
 * GisLocalizedStringsFromString and GisLocalizedStringsFromFile each build a TStringList, wrap it
 * in a LocalizationReader and pass the reader's Resolve method to GisLocalizedStrings. That method
 * either registers the callback or, for null, calls InitializeResourceStrings, and in both cases
 * then calls Update on LocalizedNotification. InitializeLocalization creates that notification
 * object before its own null call, and Finalization frees it. Any GisLocalizedStrings call
 * therefore needs LocalizedNotification to be assigned.
 */
namespace LorlaRel.NDK.Units
{
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using Localization.Storage;

    public sealed partial class GisResource
    {
        /// <summary>
        /// The In attributes only set the marshaling direction for interop callers; managed callers
        /// pass the delegate as usual.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GisLocalizedStrings([global::System.Runtime.InteropServices.In] DRAROVEL_GetLocalizedString _fn)
        {
            // The callback travels inside a LocalizedStringHolder, which is passed by ref to
            // RegisterStrings.
            Localization.LocalizedStringHolder holder = new Localization.LocalizedStringHolder();
            holder.Localizer = _fn;
            // The branch tests the value read back from the holder. A null callback, which
            // InitializeLocalization passes, goes to InitializeResourceStrings instead of
            // RegisterStrings.
            if (holder.Localizer == null)
                InitializeResourceStrings();
            else
                RegisterStrings(ref holder);
            // Update runs on both branches, so LocalizedNotification must already be assigned when
            // this method is called.
            LocalizedNotification.Update();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GisLocalizedStringsFromString([global::System.Runtime.InteropServices.In] string _localization,
                                                          [global::System.Runtime.InteropServices.In] string _errpath)
        {
            Borland.Vcl.TStringList sl = new Borland.Vcl.TStringList();
            try
            {
                // Setting Text splits the block into one list entry per line. For example, two
                // lines of name=value give a two-entry list.
                sl.Text = _localization;
                LocalizationReader llstr = new LocalizationReader(sl, _errpath);
                try
                {
                    // Resolve is passed as a DRAROVEL_GetLocalizedString delegate bound to llstr,
                    // so the reader stays alive until this call returns; it is freed only in the
                    // finally below.
                    GisLocalizedStrings(llstr.Resolve);
                }
                finally
                {
                    // Copied into an object local because FreeObject takes an object by ref. The
                    // reader is freed before the list it reads from, the reverse of creation
                    // order.
                    object readerObj = llstr;
                    GisDefs.FreeObject(ref readerObj);
                }
            }
            finally
            {
                // This finally runs even if the LocalizationReader constructor or
                // GisLocalizedStrings throws, so the list is still handed to FreeObject.
                object listObj = sl;
                GisDefs.FreeObject(ref listObj);
            }
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GisLocalizedStringsFromFile([global::System.Runtime.InteropServices.In] string _path,
                                                        [global::System.Runtime.InteropServices.In] string _language,
                                                        [global::System.Runtime.InteropServices.In] string _errpath)
        {
            // The ini file is created before the try, so the finally below is entered only once it
            // exists.
            Borland.Vcl.TMemIniFile ini = new Borland.Vcl.TMemIniFile(_path);
            Borland.Vcl.TStringList sl = new Borland.Vcl.TStringList();
            try
            {
                // ReadSectionValues copies the name=value lines of the section named by _language
                // into sl. For example, a section with three keys gives three entries for the
                // reader.
                ini.ReadSectionValues(_language, sl);
                LocalizationReader llstr = new LocalizationReader(sl, _errpath);
                try
                {
                    GisLocalizedStrings(llstr.Resolve);
                }
                finally
                {
                    object readerObj = llstr;
                    GisDefs.FreeObject(ref readerObj);
                }
            }
            finally
            {
                // Frees the list and then the ini file, the reverse of creation order. This
                // happens whether or not the reader or GisLocalizedStrings threw.
                object listObj = sl;
                GisDefs.FreeObject(ref listObj);
                object iniObj = ini;
                GisDefs.FreeObject(ref iniObj);
            }
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Borland.Vcl.TFontCharset GisLocalizedCharset()
        {

            Borland.Vcl.TFontCharset Result;
            // Reads the current GIS_RS_CHARSET on every call rather than caching it, with
            // DEFAULT_CHARSET as the second argument to GisParams.ParamFontCharset.
            Result =
              GisParams.ParamFontCharset(
                GisResource.GIS_RS_CHARSET,
                Borland.Vcl.TFontCharset.DEFAULT_CHARSET);
            return Result;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Finalization()
        {
            // Frees the object that InitializeLocalization created. A later GisLocalizedStrings
            // call needs LocalizedNotification assigned again, because it ends with Update.
            GisResource.LocalizedNotification.Free();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitializeLocalization()
        {
            // Created first, because the GisLocalizedStrings call below ends with
            // LocalizedNotification.Update.
            GisResource.LocalizedNotification = new DRAROVEL_LocalizedNotification();
            // Passing null takes the InitializeResourceStrings branch rather than registering a
            // callback.
            LorlaRel.NDK.Units.GisResource.GisLocalizedStrings(null);
        }

        private sealed class LocalizationHandlers
        {
            private DRAROVEL_GetLocalizedString LocalizedStringCallback;
            private DRAROVEL_LocalizedNotificationProc NotificationProc;
            private DRAROVEL_LocalizedNotification Notification;
        }
    }
}
