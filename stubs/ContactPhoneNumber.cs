// Stand-in for the phone's Microsoft.Phone.UserData.ContactPhoneNumber (Windows Phone SDK 7.1),
// which does not run here. Only the test build compiles it; the phone project uses the real one.
namespace Microsoft.Phone.UserData
{
    public class ContactPhoneNumber
    {
    }
}
