/*
 * Shows and hides a progress HUD on CxApp.MainActivity through the shared AndHUD instance. The
 * Show overloads differ in status text and mask type, and Show(string, CxProgressIndicatorType)
 * chooses between a loading display and timed success or error displays; Dismiss removes what is
 * showing. Every call passes MainActivity as the context, so it must be set before any of them is
 * used.
 */
using AndroidHUD;
using System;

namespace TelraTec.Client
{
    public class CxProgressIndicator : ICxProgressIndicator
    {
        #region Constants

        #endregion

        #region Fields

        #endregion

        #region Events

        #endregion

        #region Properties

        #endregion

        #region Methods

        public void Dismiss()
        {
            AndHUD.Shared.Dismiss(CxApp.MainActivity);
        }

        public void Show()
        {
            AndHUD.Shared.Show(CxApp.MainActivity, "loading", -1, MaskType.Clear, null, null, true);
        }

        public void Show(bool withNetworkProgressIndicator)
        {
            AndHUD.Shared.Show(CxApp.MainActivity, null, -1, MaskType.Black, null, null, true);
        }

        public void Show(string text)
        {
            AndHUD.Shared.Show(CxApp.MainActivity, text, -1, MaskType.Clear, null, null, true);
        }

        /// <summary>
        /// The Info, Success and Error cases pass a three-second TimeSpan and a Black mask, while
        /// Loading passes no TimeSpan and a Clear mask, the same call as Show(string).
        /// </summary>
        public void Show(string text, CxProgressIndicatorType type)
        {
            switch (type)
            {
                case CxProgressIndicatorType.Loading:
                    AndHUD.Shared.Show(CxApp.MainActivity, text, -1, MaskType.Clear, null, null, true);
                    break;
                case CxProgressIndicatorType.Info:
                    AndHUD.Shared.ShowSuccessWithStatus(CxApp.MainActivity, text, MaskType.Black, TimeSpan.FromSeconds(3));
                    break;
                case CxProgressIndicatorType.Success:
                    AndHUD.Shared.ShowSuccessWithStatus(CxApp.MainActivity, text, MaskType.Black, TimeSpan.FromSeconds(3));
                    break;
                case CxProgressIndicatorType.Error:
                    AndHUD.Shared.ShowErrorWithStatus(CxApp.MainActivity, text, MaskType.Black, TimeSpan.FromSeconds(3));
                    break;
                default:
                    // A value outside the four handled members, such as an integer cast to the
                    // enum, throws here instead of showing nothing.
                    throw new ArgumentOutOfRangeException("type");
            }
        }	
        #endregion
    }
}
