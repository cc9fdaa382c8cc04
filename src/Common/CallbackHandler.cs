/*
 * Declares an empty CallbackHandler class with no members or behaviour.
 */
using System.ServiceModel;
namespace IxreTia.Common
{
    public class CallbackHandler
    {

    }
}
