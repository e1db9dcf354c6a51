/*
 * Wraps a single IdentityToken, without data contract attributes.
 */
using Scooter.Repo.ScooterServices.Common;

namespace Scooter.Repo.Shared.ScooterServices.Common
{
    public class IdentityTokenContainer
    {
        public IdentityToken IdentityToken { get; set; }
    }
}
