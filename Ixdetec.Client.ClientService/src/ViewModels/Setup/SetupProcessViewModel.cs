/*
 * Finishes the Processing step of setup once two conditions meet, in either order: the page is
 * shown (IsActive) and the contacts sync has completed (IsProcessed). Each setter queues a check
 * on the main thread, and that check reads both current flag values when it runs, so whichever
 * flag becomes true second triggers completion. _isDone makes completion run at most once through
 * these checks. Completion marks the account as set up, saves it and pushes the main page.
 */
using System;
using Xamarin.Forms;
using Ixdetec.Client.ClientService.Views;
using TelraTec.Client;

namespace Ixdetec.Client.ClientService.ViewModels.Setup
{
  public class SetupProcessViewModel : SetupBaseViewModel
  {
    /// <summary>
    /// Keeps the IsProcessed and IsActive paths from finishing twice.
    /// </summary>
    private bool _isDone;

    #region IsProcessed
    public const string IsProcessedPropertyName = "IsProcessed";
    private bool _isProcessed;
    #endregion

    #region IsActive
    public const string IsActivePropertyName = "IsActive";
    private bool _isActive;
    #endregion

    public SetupProcessViewModel(INavigation navigation, Action backAction, Action nextAction)
      : base(navigation, PageType.Processing, backAction, nextAction)
    {
      CustomOnLanguageChanged();
    }

    private void CustomOnLanguageChanged()
    {
      Image = Style.Images.SetupProcess;
      TextHeader = Resources.Setup.ProcessingTitle();
      TextDetail = Resources.Setup.ProcessingBusy();
    }

    public override void OnLanguageChanged()
    {
      CustomOnLanguageChanged();
    }

    #region ProcessedCommand
      /// <summary>
      /// HasBeenSetup is saved before MainPage is pushed, and CleanAllButMainPage runs only after
      /// the push has completed; ProcessedCommand calls this method directly, without the _isDone
      /// check.
      /// </summary>
      async private void ExecuteProcessedCommand()
      {
      CxApp.ProgressIndicator.Dismiss();
      App.IxdetecService.ActiveAccount.HasBeenSetup = true;
      await App.IxdetecService.SaveActiveAccount();
      await Navigation.PushAsync(new MainPage());
      CleanAllButMainPage();
    }
    private void IsProcessedPropertyChanged()
    {
      Device.BeginInvokeOnMainThread(
      () =>
      {
        if (IsActive && !_isDone)
        {
          _isDone = true;
          ExecuteProcessedCommand();
        }
      }
      );
    }
    private void IsActivePropertyChanged()
    {
      Device.BeginInvokeOnMainThread(
      () =>
      {
        if (_isDone)
        {
          return;
        }
        // Leaving the page hides the progress indicator; arriving before the sync is done shows
        // it, and ExecuteProcessedCommand dismisses it once IsProcessed completes the step.
        if (!IsActive)
        {
          CxApp.ProgressIndicator.Dismiss();
        }
        else if (IsProcessed)
        {
          _isDone = true;
          ExecuteProcessedCommand();
        }
        else
        {
          CxApp.ProgressIndicator.Show();
        }
      }
      );
    }
    #endregion
    #region public properties

    public bool IsProcessed
    {
      get
      {
        return _isProcessed;
      }
      
      set
      {
        // The check below runs after every assignment, even one that leaves the value unchanged.
        SetProperty(ref _isProcessed, value, IsProcessedPropertyName);
        IsProcessedPropertyChanged();
      }
    }

    public bool IsActive
    {
      get
      {
        return _isActive;
      }
      
      set
      {
        SetProperty(ref _isActive, value, IsActivePropertyName);
        IsActivePropertyChanged();
      }
    }

    #region ProcessedCommand
    public const string ProcessedCommandPropertyName = "ProcessedCommand";
    private Command _processedCommand;
    #endregion

    public Command ProcessedCommand
    {
      get
      {
        return _processedCommand ?? (_processedCommand = new Command(ExecuteProcessedCommand));
      }
    }
    #endregion
  }
}
