namespace Ixdetec.Client.ClientService.Model
{
    /// <summary>
    /// A key to confirm, as AddUserKeysViewModel hands it to IxdetecService.VerifyUserKeyAsync: the
    /// e-mail address or the mobile number, and the token the confirmation carries.
    /// </summary>
    public class UserKeyRegistration
    {
        public string Token { get; set; }

        public string Email { get; set; }

        public string Mobile { get; set; }
    }
}
