/*
 * A content control with no logic of its own. DefaultStyleKey makes it take its template from the
 * style keyed to its own type.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Renvenia.View
{
	[TemplatePart(Name = "LayoutRoot", Type = typeof(System.Windows.Controls.Control))]
	public class DesignRahmen : ContentControl
	{
		public DesignRahmen()
        {
            this.DefaultStyleKey = typeof(DesignRahmen);
        }
	}
}
