/*
 * Extends a DevExpress navigation bar with keyboard movement and custom highlighting of links. Up
 * and Down call SelectNextLink, which asks FindNearItemLink for the next enabled link. That walk
 * crosses groups through NextGroup and GetNextVisibleGroup and wraps past either end of the group
 * list. Space clicks the selected link. On losing focus the selected link is stored in currentLink
 * and the selection is cleared; on Enter it is restored, or the next enabled link is chosen if the
 * stored one is missing or disabled. Two static draw handlers make non-normal group captions bold
 * and paint hot or pressed enabled links themselves.
 */
using System;
using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.ViewInfo;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Diagnostics;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    public class NavbarControlEx : NavBarControl
    {
        /// <summary>
        /// Link remembered across a focus loss; written only by the LostFocus handler and read on
        /// Enter.
        /// </summary>
        private NavBarItemLink currentLink;
        public NavbarControlEx() : base()
        {
            this.CustomDrawGroupCaption += new CustomDrawNavBarElementEventHandler(NavbarControlEx_CustomDrawGroupCaption);
            this.CustomDrawLink += new CustomDrawNavBarElementEventHandler(NavbarControlEx_CustomDrawLink);
            this.Enter += new EventHandler(NavbarControlEx_Enter);
            this.LostFocus += new EventHandler(NavbarControlEx_LostFocus);
        }

        /// <summary>
        /// Scans from the start (forward) or the end (backward) for a visible group. If none is
        /// visible, it returns the last group examined, which is the last group going forward or
        /// the first going backward. It returns null only when there are no groups.
        /// </summary>
        private NavBarGroup GetFirstVisibleGroup(bool forward)
        {
            NavBarGroup group = null;
            if (forward)
            {
                for (int i = 0; i < Groups.Count; i++)
                {
                    group = Groups[i];
                    if (group.Visible) break;
                }
            }
            else
            {
                for (int i = Groups.Count - 1; i >= 0; i--)
                {
                    group = Groups[i];
                    if (group.Visible) break;
                }
            }
            return group;
        }
        /// <summary>
        /// Scans from index in the given direction for a visible group and, if it runs off the end
        /// without one, restarts once from the opposite end. Example with four groups where only
        /// group 1 is visible: forward from 2 checks groups 2 and 3, both hidden, then recurses
        /// from 0 and returns group 1. The recursive call starts at 0 or at the last index, where
        /// the wrap test fails, so it cannot recurse again. With no visible group, the hidden group
        /// at the far end is returned.
        /// </summary>
        private NavBarGroup GetNextVisibleGroup(int index, bool forward)
        {
            NavBarGroup group = null;
            if (forward)
            {
                for (int i = index; i < Groups.Count; i++)
                {
                    group = Groups[i];
                    if (group.Visible) break;
                }
                if(!group.Visible && index > 0)
                    group = GetNextVisibleGroup(0, forward);
            }
            else
            {
                for (int i = index; i >= 0; i--)
                {
                    group = Groups[i];
                    if (group.Visible) break;
                }
                if (!group.Visible && index < Groups.Count - 1)
                    group = GetNextVisibleGroup(Groups.Count - 1, false);
            }
            return group;
        }
        private NavBarGroup NextGroup(NavBarGroup group, bool forward)
        {
            Trace.WriteLine(string.Format("NextGroup forward:{0}",forward));
            NavBarGroup res = null;
            // Null comes back only for an empty group list; every other path yields a group,
            // possibly a hidden one when none is visible.
            if (Groups.Count == 0) return null;
            if (group == null)
            {
                res = GetFirstVisibleGroup(forward);
            }
            else
            {
                // The index passed on is the current group's neighbour, wrapping from the last
                // group to 0 going forward and from 0 to the last going backward.
                if (forward)
                {
                    if (Groups.IndexOf(group) < Groups.Count - 1)
                        res = GetNextVisibleGroup(Groups.IndexOf(group) + 1, forward);
                    else
                        res = GetNextVisibleGroup(0, forward);
                }
                else
                {
                    if (Groups.IndexOf(group) > 0)
                        res = GetNextVisibleGroup(Groups.IndexOf(group) - 1, false);
                    else
                        res = GetNextVisibleGroup(Groups.Count - 1, false);
                }
            }
            Trace.WriteLine(string.Format("Group {0}", res.Caption));
            return res;
        }

        /// <summary>
        /// Returns the next enabled link after SelectedLink in the given direction, moving into
        /// following visible groups and wrapping around. It returns null if the walk comes back to
        /// its start without finding one. Example: groups A (a0, a1) and B (b0 disabled, b1) with
        /// a1 selected, moving forward. A is exhausted, NextGroup gives B with index -1, b0 is
        /// skipped as disabled, and b1 is returned.
        /// </summary>
        private NavBarItemLink FindNearItemLink(bool forward)
        {
            NavBarItemLink link = SelectedLink;
            NavBarGroup group;
            if (link == null)
                group = NextGroup(null, forward);
            else
                group = link.Group;
            if (group == null) return null;
            NavBarGroup startGroup = group;
            int index;
            // Without a selection the index sits one step outside the group (-1 or Count), so the
            // first step tests its first or last link.
            if (link != null)
                index = group.ItemLinks.IndexOf(link);
            else
                index = forward ? -1 : group.ItemLinks.Count;

            // The loop runs while away from the starting group. Back on it, it continues only if
            // the last step set found, either by moving inside a group or by re-entering it when
            // the walk began at a selected link. Leaving it a second time ends the walk.
            bool found = false;
            bool wrapped = false;
            do
            {
                if (forward)
                {
                    if (index < group.ItemLinks.Count - 1)
                    {
                        if (group.ItemLinks[index + 1].Enabled == true) return group.ItemLinks[index + 1];
                        index++;
                        found = true;
                    }
                    else
                    {
                        // Reaching the end of the starting group after having already come back to
                        // it means every link has been checked.
                        if (wrapped && group == startGroup) return null;
                        group = NextGroup(group, forward);
                        wrapped = wrapped || group == startGroup;
                        found = group == startGroup && link != null;
                        index = -1;
                    }
                }
                else
                {
                    if ((index > 0) && (group.ItemLinks.Count > 0))
                    {
                        if (group.ItemLinks[index - 1].Enabled == true) return group.ItemLinks[index - 1];
                        index--;
                        found = true;
                    }
                    else
                    {
                        if (wrapped && group == startGroup) return null;
                        group = NextGroup(group, forward);
                        wrapped = wrapped || group == startGroup;
                        found = group == startGroup && link != null;
                        // Starting at Count makes the next step test the group's last link; an
                        // empty group gets 0 and is passed over at once.
                        index = group.ItemLinks.Count;
                    }
                }
            }
            while ((group != startGroup) || found);
            return null;
        }
        /// <summary>
        /// The result is assigned even when null, so a walk that finds no enabled link clears the
        /// selection. If the new link's group is collapsed, it is expanded and the link is scrolled
        /// into view; an expanded group is left as is.
        /// </summary>
        public void SelectNextLink(bool forward)
        {
            NavBarItemLink link = FindNearItemLink(forward);
            SelectedLink = link;
            if (SelectedLink != null && !SelectedLink.Group.Expanded)
            {
                SelectedLink.Group.Expanded = true;
                ViewInfo.MakeLinkVisible(SelectedLink);
            }
        }
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Modifier bits are masked off, so Shift or Ctrl with an arrow key also moves the
            // selection.
            Keys key = keyData & Keys.KeyCode;
            switch (key)
            {
                case Keys.Down :
                    SelectNextLink(true);
                    break;
                case Keys.Up :
                    SelectNextLink(false);
                    break;
                case Keys.Space :
                    if (SelectedLink != null)
                    {
                        SelectedLink.PerformClick();
                    }
                    break;
                default :
                    return base.ProcessDialogKey(keyData);
            }
            // Down, Up and Space end here without calling the base method; all other keys go to
            // it.
            return false;
        }

        static void NavbarControlEx_CustomDrawGroupCaption(object sender, CustomDrawNavBarElementEventArgs e)
        {
            // Any state other than Normal, such as hot or pressed, gets a bold caption font; the
            // default drawing still paints it because Handled stays unset.
            if (e.ObjectInfo.State != DevExpress.Utils.Drawing.ObjectState.Normal)
            {
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);

            }
        }

        static void NavbarControlEx_CustomDrawLink(object sender, CustomDrawNavBarElementEventArgs e)
        {
            // Only hot or pressed links on enabled items are painted here; all others keep the
            // default drawing because Handled stays false.
            if ((e.ObjectInfo.State == DevExpress.Utils.Drawing.ObjectState.Hot) || (e.ObjectInfo.State == DevExpress.Utils.Drawing.ObjectState.Pressed))
            {
                Rectangle inflatedRect = e.RealBounds;
                inflatedRect.Inflate(-1, -1);
                StringFormat sFormat = new StringFormat();
                sFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
                sFormat.LineAlignment = StringAlignment.Center;
                LinearGradientBrush b;
                Rectangle imageR, capR;
                NavLinkInfoArgs args = e.ObjectInfo as NavLinkInfoArgs;
                if (args.Link.Enabled)
                {
                    if (args.Link.Group.GroupCaptionUseImage == NavBarImage.Large)
                    {
                        imageR = inflatedRect;
                        // Shrinks the rectangle to 32 pixels wide around its centre and by 2
                        // pixels at top and bottom. For example, a width of 100 is inflated by -34
                        // per side, leaving 32.
                        imageR.Inflate(-(inflatedRect.Width - 32) / 2, -2);
                        capR = inflatedRect;
                        Int16 h = Convert.ToInt16(e.Graphics.MeasureString(e.Caption, e.Appearance.Font).Height);
                        sFormat.Alignment = StringAlignment.Center;
                    }
                    else
                    {
                        imageR = inflatedRect;
                        imageR.Width = 16;
                        imageR.Offset(2, 2);
                        // The caption starts 23 pixels right of the inset edge, clear of the
                        // 16-pixel image placed 2 pixels in.
                        capR = new Rectangle(inflatedRect.Left + 23, inflatedRect.Top, inflatedRect.Width - 23, inflatedRect.Height);
                        sFormat.Alignment = StringAlignment.Near;
                    }
                    switch (e.ObjectInfo.State)
                    {
                        case DevExpress.Utils.Drawing.ObjectState.Hot :
                            e.Handled = true;
                            // Start and end colours match, so the gradient brush fills a solid
                            // colour; the hot look is white with black text, raised one pixel.
                            b = new LinearGradientBrush(inflatedRect, Color.White, Color.White, LinearGradientMode.Horizontal);
                            imageR.Offset(0, -1); capR.Offset(0, -1);
                            e.Graphics.FillRectangle(new SolidBrush(Color.White), e.RealBounds);
                            e.Graphics.FillRectangle(b, inflatedRect);
                            if (e.Image != null) e.Graphics.DrawImageUnscaled(e.Image, imageR);
                            e.Graphics.DrawString(e.Caption, e.Appearance.Font, new SolidBrush(Color.Black), capR, sFormat);
                            break;
                        default :
                            // Any state other than Hot that reaches here is Pressed, painted solid
                            // blue with bold white text.
                            b = new LinearGradientBrush(inflatedRect, Color.FromArgb(49, 106, 197), Color.FromArgb(49, 106, 197), LinearGradientMode.Horizontal);
                            e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(49, 106, 197)), e.RealBounds);
                            e.Graphics.FillRectangle(b, inflatedRect);
                            if (e.Image != null) e.Graphics.DrawImageUnscaled(e.Image, imageR);
                            e.Graphics.DrawString(e.Caption, e.Appearance.Font, new SolidBrush(Color.White), capR, sFormat);
                            break;
                    }
                    e.Handled = true;
                }
            }
        }
        private void NavbarControlEx_Enter(object sender, EventArgs e)
        {
            // With nothing remembered, the next enabled link is selected, counted from the current
            // selection or, without one, from the first visible group.
            if (currentLink == null)
            {
                System.Diagnostics.Trace.WriteLine("Got Focus:Current null");
                SelectNextLink(true);
                return;
            }
            // A remembered link that has since been disabled is not restored; the walk starts from
            // SelectedLink, which is null after a LostFocus.
            if (currentLink.Enabled == false)
            {
                SelectNextLink(true);
            }
            else
            {
                SelectedLink = currentLink;
            }
            System.Diagnostics.Trace.WriteLine("Got Focus:Current " + currentLink.Caption);
        }

        private void NavbarControlEx_LostFocus(object sender, EventArgs e)
        {
            // currentLink is overwritten only when something is selected, so losing focus with no
            // selection keeps the earlier remembered link. The selection is then cleared in every
            // case so that Enter can restore it.
            if (SelectedLink != null)
            {
                currentLink = SelectedLink;
                if (currentLink != null)
                    System.Diagnostics.Trace.WriteLine("Current " + currentLink.Caption);
                else
                    System.Diagnostics.Trace.WriteLine("Current null");
            }
            SelectedLink = null;
        }
    }
}
