/*
 * Holds the two navigation callbacks the setup flow passes in and exposes them as BackCommand and
 * NextCommand, each wrapped in a Command on first read. Subclasses fill Image, TextHeader and
 * TextDetail, for example from their language-change handling, and may run NextCommand themselves
 * once their step succeeds. PageType is fixed at construction and identifies the step.
 */
using System;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.ViewModels.Setup
{
    /// <summary>
    /// Base of one setup step: its PageType, picture and texts, and Back/Next commands running the
    /// actions the setup view model hands in.
    /// </summary>
    public abstract class SetupBaseViewModel : BaseViewModel
    {
        /// <summary>
        /// Stored as given and wrapped in a Command only on first read of the matching command
        /// property.
        /// </summary>
        readonly Action _backAction;
        readonly Action _nextAction;

        /// <summary>
        /// The name constants match the property names and are passed to SetProperty when the value
        /// changes.
        /// </summary>
        public const string ImagePropertyName = "Image";
        string _image;

        public const string TextHeaderPropertyName = "TextHeader";
        string _textHeader;

        public const string TextDetailPropertyName = "TextDetail";
        string _textDetail;

        protected SetupBaseViewModel(INavigation navigation, PageType pageType, Action backAction, Action nextAction)
            : base(navigation)
        {
            PageType = pageType;
            _backAction = backAction;
            _nextAction = nextAction;
        }

        public PageType PageType { get; private set; }

        public string Image
        {
            get { return _image; }
            set { SetProperty(ref _image, value, ImagePropertyName); }
        }

        public string TextHeader
        {
            get { return _textHeader; }
            set { SetProperty(ref _textHeader, value, TextHeaderPropertyName); }
        }

        public string TextDetail
        {
            get { return _textDetail; }
            set { SetProperty(ref _textDetail, value, TextDetailPropertyName); }
        }

        public const string BackCommandPropertyName = "BackCommand";
        Command _backCommand;
        /// <summary>
        /// Created once from _backAction on first read; later reads return the same instance.
        /// </summary>
        public Command BackCommand => _backCommand ?? (_backCommand = new Command(_backAction));

        public const string NextCommandPropertyName = "NextCommand";
        Command _nextCommand;
        /// <summary>
        /// A subclass can execute this in code to advance the wizard, as the mobile number step
        /// does after a successful post.
        /// </summary>
        public Command NextCommand => _nextCommand ?? (_nextCommand = new Command(_nextAction));
    }
}
