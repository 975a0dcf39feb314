/*
 * Holds one layout rule: a condition (a width or height threshold, or a language value) paired
 * with the change applied to a set of named controls when it holds. Each constructor fixes the
 * kind of change: a float picks a font size, two ints a position shift, and a single name hiding.
 */
namespace QuaroTro
{
    class AdjustmentRule
    {
        public enum RuleType
        {
            WidthUnder,
            HeightUnder,
            Language
        };

        public enum AdjustmentStep
        {
            Offset,
            ShiftOffset,
            Scale,
            Hide,
            FontSize
        };

        /// <summary>
        /// Threshold in pixels for WidthUnder and HeightUnder; for Language it is compared for
        /// equality with the language setting.
        /// </summary>
        public RuleType _ruleType { get; private set; }
        public int _ruleValue { get; private set; }
        public AdjustmentStep _adjustment { get; private set; }

        public int _xOffset { get; set; }
        public int _yOffset { get; set; }

        public float _fontSize { get; set; }

        public string[] _controls { get; set; }
        public string _toolTip { get; set; }

        public AdjustmentRule(RuleType ruleType, int ruleValue, float fontSize, string[] controls)
        {
            _ruleType = ruleType;
            _ruleValue = ruleValue;
            _adjustment = AdjustmentStep.FontSize;
            _xOffset = _yOffset = 0;
            _fontSize = fontSize;
            _controls = controls;
        }

        public AdjustmentRule(RuleType ruleType, int ruleValue, int xOffset, int yOffset, string[] controls)
        {
            _ruleType = ruleType;
            _ruleValue = ruleValue;
            _adjustment = AdjustmentStep.ShiftOffset;
            _xOffset = xOffset;
            _yOffset = yOffset;
            _controls = controls;
        }

        /// <summary>
        /// Wraps the one name in an array so _controls is an array for every rule; _fontSize is
        /// left at 0.
        /// </summary>
        public AdjustmentRule(RuleType ruleType, int ruleValue, string control)
        {
            _ruleType = ruleType;
            _ruleValue = ruleValue;
            _adjustment = AdjustmentStep.Hide;
            _xOffset = _yOffset = 0;
            _controls = new string[] { control };
        }
    }
}
