/*
 * Reply pairing a list of Area shapes with an ErrorInfo; it carries no data contract attributes.
 */
using System.Collections.Generic;
using Scooter.Repo.Shared.ScooterServices.Common;
using Scooter.Repo.ScooterServices.Common;

namespace Scooter.Repo.Shared.ScooterServices.Areas
{
    public class GetAreasResponse
    {
        public List<Area> Areas { get; set; }

        public ErrorInfo ErrorInfo { get; set; }
    }
}
