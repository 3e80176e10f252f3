/*
 * Declares a void request for the signed-in user; the details or an error reach the delegate.
 */
using GarmeRo.Models.User;

namespace GarmeRo.Service
{
    public delegate void UserDetailsDelegate(UserDetailsDTO userDetailsDTO, object error);

    /// <summary>
    /// Fetches the signed-in user.
    /// </summary>
    public interface IUserDetailsService
    {
        void getUserDetails(UserDetailsDelegate userDetailsDelegate);
    }
}
