/*
 * Records each named control's starting font, location and visibility, then re-applies a list of
 * AdjustmentRule changes to them whenever the form's dimensions are processed. Init must run first
 * to fill the lookup by control name. AddRule then marks which property each rule manages.
 * ProcessDimensions clears the per-pass change flags, applies every rule whose condition holds,
 * and finally restores managed properties that no rule touched in that pass. Moves and font
 * changes start from the recorded values, so repeated passes do not accumulate; ScaleControls is a
 * separate, direct resize of a given list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace QuaroTro
{
    class ScalingHelper
    {
        /// <summary>
        /// Snapshot of one control plus two flag sets: Managed flags say some rule targets the
        /// property at all, Changed flags say a rule applied to it in the current ProcessDimensions
        /// pass.
        /// </summary>
        class ControlParams
        {
            public Font _font { get; set; }
            public Size _size { get; set; }
            public Point _location { get; set; }
            public Control _control { get; set; }
            public bool _bVisible { get; set; }

            public bool _bPosChanged { get; set; }
            public bool _bFontChanged { get; set; }
            public bool _bVisibleChanged { get; set; }

            public bool _bPosManaged { get; set; }
            public bool _bFontManaged { get; set; }
            public bool _bVisibilityManaged { get; set; }

            public ControlParams(Font font, Size size, Point location, bool bVisible, Control control)
            {
                _font = font;
                _size = size;
                _location = location;
                _control = control;
                _bVisible = bVisible;
                _bPosChanged = _bFontChanged = _bVisibleChanged = false;
                _bPosManaged = _bFontManaged = _bVisibilityManaged = false;
            }
        }

        /// <summary>
        /// Keyed by Control.Name; filled only by Init and never cleared, so it holds the values
        /// seen at Init time.
        /// </summary>
        private Dictionary<string, ControlParams> _initialControlVals;
        private List<AdjustmentRule> _adjustmentRules;
        private bool _fInitialized;

        public ScalingHelper()
        {
            _initialControlVals = new Dictionary<string, ControlParams>();
            _adjustmentRules = new List<AdjustmentRule>();
            _fInitialized = false;
        }

        public void AddRule(AdjustmentRule rule)
        {
            _adjustmentRules.Add(rule);

            //have to mark [managed] values so we can check in Resize() later if a user tried to change a value
            foreach (string controlName in rule._controls)
            {
                // The indexer throws KeyNotFoundException for a name Init did not record, so rules
                // can only be added after Init and must name recorded controls.
                ControlParams controlParams = _initialControlVals[controlName];

                if (controlParams != null)
                {
                    // Both offset kinds count as position management, so either makes
                    // ResetBackToDefaults restore the location.
                    if (rule._adjustment == AdjustmentRule.AdjustmentStep.Offset || rule._adjustment == AdjustmentRule.AdjustmentStep.ShiftOffset)
                        controlParams._bPosManaged = true;

                    if (rule._adjustment == AdjustmentRule.AdjustmentStep.FontSize)
                        controlParams._bFontManaged = true;

                    if (rule._adjustment == AdjustmentRule.AdjustmentStep.Hide)
                        controlParams._bVisibilityManaged = true;
                }
            }
        }

        public void Init(Control control)
        {
            // Walks the whole control tree depth-first; unnamed controls are not recorded but
            // their children still are. Dictionary.Add throws on a repeated key, so names must be
            // unique across the tree and a second Init over the same controls throws.
            foreach (Control c in control.Controls)
            {
                if (c.Name != "")
                    _initialControlVals.Add(c.Name, new ControlParams(c.Font, c.Size, c.Location, c.Visible, c));
                if (c.Controls.Count > 0)
                    Init(c);
            }
            _fInitialized = true;
        }

        /// <summary>
        /// Restores, across the whole tree, only properties that some rule manages and that no rule
        /// changed in the current pass; unmanaged properties and unrecorded controls are left
        /// alone.
        /// </summary>
        public void ResetBackToDefaults(Control control)
        {

            foreach (Control c in control.Controls)
            {
                ControlParams controlParams;
                if (c.Name != "" && _initialControlVals.TryGetValue(c.Name, out controlParams))
                {
                    if (controlParams._bPosManaged && !controlParams._bPosChanged)
                        c.Location = controlParams._location;

                    if (controlParams._bFontManaged && !controlParams._bFontChanged)
                        c.Font = controlParams._font;

                    if (controlParams._bVisibilityManaged && !controlParams._bVisibleChanged)
                        c.Visible = controlParams._bVisible;
                }
                if (c.Controls.Count > 0)
                    ResetBackToDefaults(c);
            }
        }

        public void ProcessDimensions(Control control)
        {
            if (!_fInitialized)
                return;

            // Clearing the Changed flags first means each pass decides afresh which properties
            // rules own; without it a control changed once would never be restored.
            foreach (AdjustmentRule rule in _adjustmentRules)
                ResetControls(rule._controls);

            foreach (AdjustmentRule rule in _adjustmentRules)
            {
                bool bApply = false;
                int xPix = 0, yPix = 0;

                if (rule._ruleType == AdjustmentRule.RuleType.HeightUnder)
                {
                    if (control.Height < rule._ruleValue)
                        bApply = true;
                    // Example: a HeightUnder rule with value 500 and ShiftOffset, on a form 420
                    // pixels high, gives yPix = 420 - 500 = -80 and moves its controls 80 pixels
                    // above their recorded locations; at 500 or more the rule is skipped and the
                    // locations come back through ResetBackToDefaults.
                    yPix = control.Height - rule._ruleValue;
                }
                else if (rule._ruleType == AdjustmentRule.RuleType.WidthUnder)
                {
                    if (control.Width < rule._ruleValue)
                        bApply = true;
                    xPix = control.Width - rule._ruleValue;
                }
                else if (rule._ruleType == AdjustmentRule.RuleType.Language && Properties.Settings1.Default.Language == rule._ruleValue)
                {
                    // For a Language rule xPix and yPix stay 0, so a ShiftOffset there places
                    // controls back at their recorded locations.
                    bApply = true;
                }

                // Rules run in the order they were added; because every move or font change starts
                // from the recorded value, a later rule on the same property replaces an earlier
                // one rather than adding to it.
                if (bApply)
                {
                    if (rule._adjustment == AdjustmentRule.AdjustmentStep.ShiftOffset)
                        MoveControls(xPix, yPix, rule._controls);
                    if (rule._adjustment == AdjustmentRule.AdjustmentStep.Offset)
                        MoveControls(rule._xOffset, rule._yOffset, rule._controls);
                    if (rule._adjustment == AdjustmentRule.AdjustmentStep.FontSize)
                        ChangeFont(rule._fontSize, rule._controls);
                    if (rule._adjustment == AdjustmentRule.AdjustmentStep.Hide)
                        ChangeVisibility(rule._controls);
                }

            }

            // Must follow the rule loop, since it relies on the Changed flags just set.
            ResetBackToDefaults(control);
        }

        public void ScaleControls(float scaleFactor, List<Control> controlList)
        {
            if (!_fInitialized)
                return;

            foreach (Control c in controlList)
            {
                // Scales from the current size, not the recorded one, so each call compounds; the
                // int cast truncates, e.g. factor 1.5 turns 100x25 into 150x37.
                c.Size = new Size((int)(c.Size.Width * scaleFactor), (int)(c.Size.Height * scaleFactor));
                //don't scale controls whose parents will be scaled since that would result in double scaling.
                if (!IsParentInList(c, controlList))
                    c.Location = new Point(c.Location.X, (int)(c.Location.Y * scaleFactor));   //don't scale width as well
            }
        }

        /// <summary>
        /// Reference comparison against the list's members; only the direct parent is checked, not
        /// further ancestors.
        /// </summary>
        private bool IsParentInList(Control control, List<Control> controlList)
        {
            bool bIsParentInList = false;
            foreach (Control c in controlList)
            {
                if (control.Parent == c)
                {
                    bIsParentInList = true;
                    break;
                }
            }
            return bIsParentInList;
        }

        private void MoveControls(int xPixels, int yPixels, string[] controls)
        {
            foreach (string c in controls)
            {
                ControlParams controlParams = _initialControlVals[c];
                if (controlParams != null)
                {
                    controlParams._control.Location = new Point(controlParams._location.X + xPixels, controlParams._location.Y + yPixels);
                    controlParams._bPosChanged = true;
                }
            }
        }

        private void ChangeFont(float fontSize, string[] controls)
        {
            foreach (string c in controls)
            {
                ControlParams controlParams = _initialControlVals[c];
                if (controlParams != null)
                {
                    // Builds a new Font keeping the recorded font's name, style, unit and
                    // character set, with only the size replaced.
                    controlParams._control.Font = new Font(controlParams._font.OriginalFontName, fontSize, controlParams._font.Style, controlParams._font.Unit, controlParams._font.GdiCharSet);
                    controlParams._bFontChanged = true;
                }
            }
        }

        private void ChangeVisibility(string[] controls)
        {
            foreach (string c in controls)
            {
                ControlParams controlParams = _initialControlVals[c];
                if (controlParams != null)
                {
                    controlParams._control.Visible = false;
                    controlParams._bVisibleChanged = true;
                }
            }
        }

        private void ResetControls(string[] controls)
        {
            foreach (string c in controls)
            {
                ControlParams controlParams = _initialControlVals[c];
                if (controlParams != null)
                {
                    controlParams._bFontChanged = false;
                    controlParams._bPosChanged = false;
                    controlParams._bVisibleChanged = false;
                }
            }
        }

        /// <summary>
        /// True only for a recorded control targeted by at least one Hide rule.
        /// </summary>
        public bool IsControlVisibilityManaged(Control control)
        {
            bool bRes = false;
            ControlParams controlParams;
            if (_initialControlVals.TryGetValue(control.Name, out controlParams))
            {
                if (controlParams._bVisibilityManaged)
                    bRes = true;
            }
            return bRes;
        }

        /// <summary>
        /// returns true if set was success, false if was old control or control not in list
        /// </summary>
        /// <param name="control"></param>
        /// <param name="bVisible"></param>
        /// <returns></returns>
        public bool SetVisibility(Control control, bool bVisible)
        {
            bool bRes = false;
            ControlParams controlParams;
            if (_initialControlVals.TryGetValue(control.Name, out controlParams))
            {
                if (controlParams._bVisibilityManaged)
                {
                    //if we're overwriting the managed value, save the new managed value but don't change the control visibility
                    controlParams._bVisible = bVisible;
                    // The control is updated at once only if no Hide rule hid it in the current
                    // pass; otherwise the new value is applied by ResetBackToDefaults after the
                    // rule stops holding.
                    if (!controlParams._bVisibleChanged)
                        controlParams._control.Visible = bVisible;
                    bRes = true;
                }
            }
            return bRes;
        }
    }
}
