/*
 * Shape to draw on a map: its points, a name, and HTML colour strings with decimal transparency
 * for the border and the background.
 */
using System.Collections.Generic;
using Scooter.Repo.ScooterServices.Common;

namespace Scooter.Repo.Shared.ScooterServices.Common
{
    public class Area
    {
        public List<PositionDto> Points { get; set; }

        public string Name { set; get; }

        public string BorderColorHtml { set; get; }

        public decimal BorderTransparent { set; get; }

        public string BackGroundColorHtml { set; get; }

        public decimal BackGroundTransparent { set; get; }
    }
}
