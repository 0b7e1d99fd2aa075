/*
 * Declares one hundred boolean attached properties, IsRule0 through IsRule99, which WPF elements
 * can carry as independent flags, each with typed static Set and Get methods, plus one reader that
 * picks a flag by number. Each numbered flag has three matching pieces: a registered
 * DependencyProperty field, a SetIsRuleN/GetIsRuleN pair over UIElement, and a case in GetIsRule
 * that maps the number to that same field. The static fields act only as shared keys; the values
 * live in each element's own property store. Every flag defaults to false, and GetIsRule also
 * answers false for any index of 100 or more, so callers cannot tell an unset flag from an
 * out-of-range index by the result.
 */
using System.Windows;

namespace TabsStudio
{
    /// <summary>
    /// Every member is static and the class declares no instance fields, so an instance holds no
    /// state. The hundred fields are initialized in textual order the first time the type is used,
    /// which registers all the properties with WPF in one go. Because registration runs in static
    /// field initializers, an exception from any one of them surfaces as a
    /// TypeInitializationException and makes the whole type unusable, including the flags whose own
    /// registration would have succeeded.
    /// </summary>
    public class TabColoringRuleProperties
    {
        /// <summary>
        /// RegisterAttached is given only a name, a value type and an owner type, so WPF supplies
        /// default metadata: the default value is false, the default of bool, and there is no
        /// change callback, coerce callback or validation callback. Reading IsRule0 from an element
        /// that never had it set yields false. Changing it runs no code in this class, so anything
        /// that reacts must do so through styles, triggers, bindings or code that reads the value.
        /// The name string must be unique for this owner type, because registering a duplicate name
        /// for the same owner throws.
        /// </summary>
        public static readonly DependencyProperty IsRule0Property = DependencyProperty.RegisterAttached("IsRule0", typeof(bool), typeof(TabColoringRuleProperties));
        /// <summary>
        /// The number appears in the name string, the field name, the accessor names and the
        /// GetIsRule case label, and nothing checks that they agree. If this line registered the
        /// name "IsRule2" instead, type initialization would throw when the real IsRule2
        /// registration below ran. If a field were left without a case in the switch, GetIsRule(1,
        /// e) would return false while GetIsRule1(e) returned the stored value.
        /// </summary>
        public static readonly DependencyProperty IsRule1Property = DependencyProperty.RegisterAttached("IsRule1", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule2Property = DependencyProperty.RegisterAttached("IsRule2", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule3Property = DependencyProperty.RegisterAttached("IsRule3", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule4Property = DependencyProperty.RegisterAttached("IsRule4", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule5Property = DependencyProperty.RegisterAttached("IsRule5", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule6Property = DependencyProperty.RegisterAttached("IsRule6", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule7Property = DependencyProperty.RegisterAttached("IsRule7", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule8Property = DependencyProperty.RegisterAttached("IsRule8", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule9Property = DependencyProperty.RegisterAttached("IsRule9", typeof(bool), typeof(TabColoringRuleProperties));
        /// <summary>
        /// From IsRule10 on the names have two digits, but nothing depends on their length. XAML
        /// finds an attached property by pairing the text after the dot, as in
        /// TabColoringRuleProperties.IsRule10, with static GetIsRule10 and SetIsRule10 methods on
        /// this owner type. The string here and the method names must therefore spell exactly the
        /// same text, including case, or markup using the flag will not load.
        /// </summary>
        public static readonly DependencyProperty IsRule10Property = DependencyProperty.RegisterAttached("IsRule10", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule11Property = DependencyProperty.RegisterAttached("IsRule11", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule12Property = DependencyProperty.RegisterAttached("IsRule12", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule13Property = DependencyProperty.RegisterAttached("IsRule13", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule14Property = DependencyProperty.RegisterAttached("IsRule14", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule15Property = DependencyProperty.RegisterAttached("IsRule15", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule16Property = DependencyProperty.RegisterAttached("IsRule16", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule17Property = DependencyProperty.RegisterAttached("IsRule17", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule18Property = DependencyProperty.RegisterAttached("IsRule18", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule19Property = DependencyProperty.RegisterAttached("IsRule19", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule20Property = DependencyProperty.RegisterAttached("IsRule20", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule21Property = DependencyProperty.RegisterAttached("IsRule21", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule22Property = DependencyProperty.RegisterAttached("IsRule22", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule23Property = DependencyProperty.RegisterAttached("IsRule23", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule24Property = DependencyProperty.RegisterAttached("IsRule24", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule25Property = DependencyProperty.RegisterAttached("IsRule25", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule26Property = DependencyProperty.RegisterAttached("IsRule26", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule27Property = DependencyProperty.RegisterAttached("IsRule27", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule28Property = DependencyProperty.RegisterAttached("IsRule28", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule29Property = DependencyProperty.RegisterAttached("IsRule29", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule30Property = DependencyProperty.RegisterAttached("IsRule30", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule31Property = DependencyProperty.RegisterAttached("IsRule31", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule32Property = DependencyProperty.RegisterAttached("IsRule32", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule33Property = DependencyProperty.RegisterAttached("IsRule33", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule34Property = DependencyProperty.RegisterAttached("IsRule34", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule35Property = DependencyProperty.RegisterAttached("IsRule35", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule36Property = DependencyProperty.RegisterAttached("IsRule36", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule37Property = DependencyProperty.RegisterAttached("IsRule37", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule38Property = DependencyProperty.RegisterAttached("IsRule38", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule39Property = DependencyProperty.RegisterAttached("IsRule39", typeof(bool), typeof(TabColoringRuleProperties));
        /// <summary>
        /// Every field names typeof(TabColoringRuleProperties) as its owner, so all hundred flags
        /// share one owner type, and their names only have to differ from one another within this
        /// class. Another class could register its own IsRule40 under its own owner type without a
        /// conflict; the two would be separate properties with separate values.
        /// </summary>
        public static readonly DependencyProperty IsRule40Property = DependencyProperty.RegisterAttached("IsRule40", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule41Property = DependencyProperty.RegisterAttached("IsRule41", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule42Property = DependencyProperty.RegisterAttached("IsRule42", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule43Property = DependencyProperty.RegisterAttached("IsRule43", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule44Property = DependencyProperty.RegisterAttached("IsRule44", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule45Property = DependencyProperty.RegisterAttached("IsRule45", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule46Property = DependencyProperty.RegisterAttached("IsRule46", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule47Property = DependencyProperty.RegisterAttached("IsRule47", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule48Property = DependencyProperty.RegisterAttached("IsRule48", typeof(bool), typeof(TabColoringRuleProperties));
        /// <summary>
        /// The property type bool is enforced by the property system: a SetValue call on any of
        /// these fields with a value that is not a bool, such as the string "True" passed from
        /// code, throws ArgumentException instead of storing it. In markup the attribute text is
        /// converted to bool before it is set, so "True" or "False" works, while text the bool
        /// converter cannot parse fails when the markup loads.
        /// </summary>
        public static readonly DependencyProperty IsRule49Property = DependencyProperty.RegisterAttached("IsRule49", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule50Property = DependencyProperty.RegisterAttached("IsRule50", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule51Property = DependencyProperty.RegisterAttached("IsRule51", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule52Property = DependencyProperty.RegisterAttached("IsRule52", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule53Property = DependencyProperty.RegisterAttached("IsRule53", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule54Property = DependencyProperty.RegisterAttached("IsRule54", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule55Property = DependencyProperty.RegisterAttached("IsRule55", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule56Property = DependencyProperty.RegisterAttached("IsRule56", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule57Property = DependencyProperty.RegisterAttached("IsRule57", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule58Property = DependencyProperty.RegisterAttached("IsRule58", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule59Property = DependencyProperty.RegisterAttached("IsRule59", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule60Property = DependencyProperty.RegisterAttached("IsRule60", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule61Property = DependencyProperty.RegisterAttached("IsRule61", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule62Property = DependencyProperty.RegisterAttached("IsRule62", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule63Property = DependencyProperty.RegisterAttached("IsRule63", typeof(bool), typeof(TabColoringRuleProperties));
        /// <summary>
        /// The fields are public static readonly, so other code can use them directly as keys with
        /// GetValue, SetValue, ClearValue or ReadLocalValue, or in a binding path written with
        /// parentheses, such as (local:TabColoringRuleProperties.IsRule64). Readonly keeps any
        /// field from being pointed at a different registration after type initialization.
        /// </summary>
        public static readonly DependencyProperty IsRule64Property = DependencyProperty.RegisterAttached("IsRule64", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule65Property = DependencyProperty.RegisterAttached("IsRule65", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule66Property = DependencyProperty.RegisterAttached("IsRule66", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule67Property = DependencyProperty.RegisterAttached("IsRule67", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule68Property = DependencyProperty.RegisterAttached("IsRule68", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule69Property = DependencyProperty.RegisterAttached("IsRule69", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule70Property = DependencyProperty.RegisterAttached("IsRule70", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule71Property = DependencyProperty.RegisterAttached("IsRule71", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule72Property = DependencyProperty.RegisterAttached("IsRule72", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule73Property = DependencyProperty.RegisterAttached("IsRule73", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule74Property = DependencyProperty.RegisterAttached("IsRule74", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule75Property = DependencyProperty.RegisterAttached("IsRule75", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule76Property = DependencyProperty.RegisterAttached("IsRule76", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule77Property = DependencyProperty.RegisterAttached("IsRule77", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule78Property = DependencyProperty.RegisterAttached("IsRule78", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule79Property = DependencyProperty.RegisterAttached("IsRule79", typeof(bool), typeof(TabColoringRuleProperties));
        /// <summary>
        /// Registration happens once per process, and each field keeps the same DependencyProperty
        /// object from then on. Code that receives a property in a change notification can compare
        /// it against IsRule80Property with == to identify this flag.
        /// </summary>
        public static readonly DependencyProperty IsRule80Property = DependencyProperty.RegisterAttached("IsRule80", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule81Property = DependencyProperty.RegisterAttached("IsRule81", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule82Property = DependencyProperty.RegisterAttached("IsRule82", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule83Property = DependencyProperty.RegisterAttached("IsRule83", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule84Property = DependencyProperty.RegisterAttached("IsRule84", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule85Property = DependencyProperty.RegisterAttached("IsRule85", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule86Property = DependencyProperty.RegisterAttached("IsRule86", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule87Property = DependencyProperty.RegisterAttached("IsRule87", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule88Property = DependencyProperty.RegisterAttached("IsRule88", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule89Property = DependencyProperty.RegisterAttached("IsRule89", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule90Property = DependencyProperty.RegisterAttached("IsRule90", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule91Property = DependencyProperty.RegisterAttached("IsRule91", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule92Property = DependencyProperty.RegisterAttached("IsRule92", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule93Property = DependencyProperty.RegisterAttached("IsRule93", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule94Property = DependencyProperty.RegisterAttached("IsRule94", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule95Property = DependencyProperty.RegisterAttached("IsRule95", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule96Property = DependencyProperty.RegisterAttached("IsRule96", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule97Property = DependencyProperty.RegisterAttached("IsRule97", typeof(bool), typeof(TabColoringRuleProperties));
        public static readonly DependencyProperty IsRule98Property = DependencyProperty.RegisterAttached("IsRule98", typeof(bool), typeof(TabColoringRuleProperties));
        /// <summary>
        /// IsRule99 is the highest flag: GetIsRule maps indexes 0 through 99 and nothing above.
        /// Adding a flag takes a new field here with a new unique name string, a new Get/Set pair
        /// and a new case in GetIsRule. Without that case, GetIsRule(100, e) would keep returning
        /// false whatever the element holds.
        /// </summary>
        public static readonly DependencyProperty IsRule99Property = DependencyProperty.RegisterAttached("IsRule99", typeof(bool), typeof(TabColoringRuleProperties));
        /// <summary>
        /// Stores value as the element's local value for IsRule0, which outranks values from style
        /// setters and triggers but is itself hidden while an animation drives the property.
        /// Setting false is not the same as never setting it: a local false hides a style that
        /// would supply true, and only element.ClearValue(IsRule0Property) removes the local value
        /// so the style shows again. A null element throws NullReferenceException here, because
        /// SetValue is an instance call on it.
        /// </summary>
        public static void SetIsRule0(UIElement element, bool value)
        {
            // The bool is boxed into an object for SetValue. The property store keeps the value
            // per element, so the same IsRule0Property can hold true on one element and false on
            // another at the same time.
            element.SetValue(IsRule0Property, value);
        }

        /// <summary>
        /// Returns the element's effective value for IsRule0, which may come from SetIsRule0, from
        /// markup, from a style or trigger, from a binding, from an animation or from the
        /// registered default. An element that received none of these returns false. As with the
        /// setter, a null element throws NullReferenceException.
        /// </summary>
        public static bool GetIsRule0(UIElement element)
        {
            // GetValue returns object, and the unboxing cast cannot fail because the property
            // system holds only bool values for this property. Worked example: for a new element
            // e, GetIsRule0(e) is false; after SetIsRule0(e, true) it is true; after
            // e.ClearValue(IsRule0Property) it is false again unless a style or binding supplies a
            // value.
            return (bool)(element.GetValue(IsRule0Property));
        }
        /// <summary>
        /// Each flag is independent: setting IsRule1 leaves IsRule0 and every other flag on the
        /// element untouched, and nothing in this class stops several flags from being true on one
        /// element at once. A caller that wants only one flag true has to set the others to false
        /// itself.
        /// </summary>
        public static void SetIsRule1(UIElement element, bool value)
        {
            element.SetValue(IsRule1Property, value);
        }

        /// <summary>
        /// Reads the same value that GetIsRule(1, element) returns, since both call GetValue with
        /// IsRule1Property. The typed accessor is the form markup resolves, while GetIsRule lets
        /// code choose the flag by a number computed at run time.
        /// </summary>
        public static bool GetIsRule1(UIElement element)
        {
            return (bool)(element.GetValue(IsRule1Property));
        }
        public static void SetIsRule2(UIElement element, bool value)
        {
            element.SetValue(IsRule2Property, value);
        }

        public static bool GetIsRule2(UIElement element)
        {
            return (bool)(element.GetValue(IsRule2Property));
        }
        public static void SetIsRule3(UIElement element, bool value)
        {
            element.SetValue(IsRule3Property, value);
        }

        public static bool GetIsRule3(UIElement element)
        {
            return (bool)(element.GetValue(IsRule3Property));
        }
        /// <summary>
        /// The flags are stored on the element object itself, not on its place in the tree, so an
        /// element removed from its parent and added elsewhere keeps the local values set through
        /// these methods.
        /// </summary>
        public static void SetIsRule4(UIElement element, bool value)
        {
            element.SetValue(IsRule4Property, value);
        }

        public static bool GetIsRule4(UIElement element)
        {
            return (bool)(element.GetValue(IsRule4Property));
        }
        public static void SetIsRule5(UIElement element, bool value)
        {
            element.SetValue(IsRule5Property, value);
        }

        public static bool GetIsRule5(UIElement element)
        {
            return (bool)(element.GetValue(IsRule5Property));
        }
        public static void SetIsRule6(UIElement element, bool value)
        {
            element.SetValue(IsRule6Property, value);
        }

        public static bool GetIsRule6(UIElement element)
        {
            return (bool)(element.GetValue(IsRule6Property));
        }
        public static void SetIsRule7(UIElement element, bool value)
        {
            element.SetValue(IsRule7Property, value);
        }

        public static bool GetIsRule7(UIElement element)
        {
            return (bool)(element.GetValue(IsRule7Property));
        }
        public static void SetIsRule8(UIElement element, bool value)
        {
            element.SetValue(IsRule8Property, value);
        }

        public static bool GetIsRule8(UIElement element)
        {
            return (bool)(element.GetValue(IsRule8Property));
        }
        public static void SetIsRule9(UIElement element, bool value)
        {
            element.SetValue(IsRule9Property, value);
        }

        public static bool GetIsRule9(UIElement element)
        {
            return (bool)(element.GetValue(IsRule9Property));
        }
        /// <summary>
        /// The element parameter is typed UIElement, so these accessors accept neither
        /// ContentElement objects nor plain DependencyObjects, even though a registered property
        /// can be stored on any DependencyObject. Code holding such an object has to call its
        /// SetValue or GetValue with IsRule10Property directly.
        /// </summary>
        public static void SetIsRule10(UIElement element, bool value)
        {
            element.SetValue(IsRule10Property, value);
        }

        /// <summary>
        /// Because unset means false, this getter cannot tell an element where IsRule10 was never
        /// set from one where it was set to false. ReadLocalValue(IsRule10Property) returns
        /// DependencyProperty.UnsetValue when no local value exists, and that return value is how
        /// the two cases can be told apart.
        /// </summary>
        public static bool GetIsRule10(UIElement element)
        {
            return (bool)(element.GetValue(IsRule10Property));
        }
        public static void SetIsRule11(UIElement element, bool value)
        {
            element.SetValue(IsRule11Property, value);
        }

        public static bool GetIsRule11(UIElement element)
        {
            return (bool)(element.GetValue(IsRule11Property));
        }
        public static void SetIsRule12(UIElement element, bool value)
        {
            element.SetValue(IsRule12Property, value);
        }

        public static bool GetIsRule12(UIElement element)
        {
            return (bool)(element.GetValue(IsRule12Property));
        }
        public static void SetIsRule13(UIElement element, bool value)
        {
            element.SetValue(IsRule13Property, value);
        }

        public static bool GetIsRule13(UIElement element)
        {
            return (bool)(element.GetValue(IsRule13Property));
        }
        public static void SetIsRule14(UIElement element, bool value)
        {
            element.SetValue(IsRule14Property, value);
        }

        /// <summary>
        /// The result is only the bool. To learn where it came from,
        /// DependencyPropertyHelper.GetValueSource(element, IsRule14Property) reports whether the
        /// value is local, comes from a style or trigger, or is the default.
        /// </summary>
        public static bool GetIsRule14(UIElement element)
        {
            return (bool)(element.GetValue(IsRule14Property));
        }
        public static void SetIsRule15(UIElement element, bool value)
        {
            element.SetValue(IsRule15Property, value);
        }

        public static bool GetIsRule15(UIElement element)
        {
            return (bool)(element.GetValue(IsRule15Property));
        }
        /// <summary>
        /// A local value set here survives a change of the element's Style, since a new style
        /// replaces only the values the old style supplied. A flag set through a style setter
        /// disappears when that style is removed.
        /// </summary>
        public static void SetIsRule16(UIElement element, bool value)
        {
            element.SetValue(IsRule16Property, value);
        }

        public static bool GetIsRule16(UIElement element)
        {
            return (bool)(element.GetValue(IsRule16Property));
        }
        public static void SetIsRule17(UIElement element, bool value)
        {
            element.SetValue(IsRule17Property, value);
        }

        public static bool GetIsRule17(UIElement element)
        {
            return (bool)(element.GetValue(IsRule17Property));
        }
        public static void SetIsRule18(UIElement element, bool value)
        {
            element.SetValue(IsRule18Property, value);
        }

        public static bool GetIsRule18(UIElement element)
        {
            return (bool)(element.GetValue(IsRule18Property));
        }
        public static void SetIsRule19(UIElement element, bool value)
        {
            element.SetValue(IsRule19Property, value);
        }

        public static bool GetIsRule19(UIElement element)
        {
            return (bool)(element.GetValue(IsRule19Property));
        }
        /// <summary>
        /// Each element belongs to the dispatcher thread that created it, and SetValue checks this.
        /// Calling SetIsRule20, or any setter in this class, from another thread throws
        /// InvalidOperationException, so work on a background thread must marshal the call through
        /// element.Dispatcher first.
        /// </summary>
        public static void SetIsRule20(UIElement element, bool value)
        {
            element.SetValue(IsRule20Property, value);
        }

        /// <summary>
        /// GetValue makes the same thread check, so reading a flag from a background thread fails
        /// the same way. GetIsRule(20, element) behaves no differently, because it also calls
        /// GetValue on the element.
        /// </summary>
        public static bool GetIsRule20(UIElement element)
        {
            return (bool)(element.GetValue(IsRule20Property));
        }
        public static void SetIsRule21(UIElement element, bool value)
        {
            element.SetValue(IsRule21Property, value);
        }

        public static bool GetIsRule21(UIElement element)
        {
            return (bool)(element.GetValue(IsRule21Property));
        }
        public static void SetIsRule22(UIElement element, bool value)
        {
            element.SetValue(IsRule22Property, value);
        }

        public static bool GetIsRule22(UIElement element)
        {
            return (bool)(element.GetValue(IsRule22Property));
        }
        public static void SetIsRule23(UIElement element, bool value)
        {
            element.SetValue(IsRule23Property, value);
        }

        public static bool GetIsRule23(UIElement element)
        {
            return (bool)(element.GetValue(IsRule23Property));
        }
        public static void SetIsRule24(UIElement element, bool value)
        {
            element.SetValue(IsRule24Property, value);
        }

        public static bool GetIsRule24(UIElement element)
        {
            return (bool)(element.GetValue(IsRule24Property));
        }
        public static void SetIsRule25(UIElement element, bool value)
        {
            element.SetValue(IsRule25Property, value);
        }

        public static bool GetIsRule25(UIElement element)
        {
            return (bool)(element.GetValue(IsRule25Property));
        }
        public static void SetIsRule26(UIElement element, bool value)
        {
            element.SetValue(IsRule26Property, value);
        }

        public static bool GetIsRule26(UIElement element)
        {
            return (bool)(element.GetValue(IsRule26Property));
        }
        public static void SetIsRule27(UIElement element, bool value)
        {
            element.SetValue(IsRule27Property, value);
        }

        /// <summary>
        /// Reading never stores anything on the element. After any number of getter calls on an
        /// untouched element, ReadLocalValue still reports that no local value exists.
        /// </summary>
        public static bool GetIsRule27(UIElement element)
        {
            return (bool)(element.GetValue(IsRule27Property));
        }
        public static void SetIsRule28(UIElement element, bool value)
        {
            element.SetValue(IsRule28Property, value);
        }

        public static bool GetIsRule28(UIElement element)
        {
            return (bool)(element.GetValue(IsRule28Property));
        }
        public static void SetIsRule29(UIElement element, bool value)
        {
            element.SetValue(IsRule29Property, value);
        }

        public static bool GetIsRule29(UIElement element)
        {
            return (bool)(element.GetValue(IsRule29Property));
        }
        /// <summary>
        /// The registration gives no Inherits option, so a value set on a panel or window stays on
        /// that element. Its children still read false from GetIsRule30 unless the flag is set on
        /// them too, so code that wants the flag across a subtree has to set it on each element
        /// that will be read.
        /// </summary>
        public static void SetIsRule30(UIElement element, bool value)
        {
            element.SetValue(IsRule30Property, value);
        }

        public static bool GetIsRule30(UIElement element)
        {
            return (bool)(element.GetValue(IsRule30Property));
        }
        public static void SetIsRule31(UIElement element, bool value)
        {
            element.SetValue(IsRule31Property, value);
        }

        public static bool GetIsRule31(UIElement element)
        {
            return (bool)(element.GetValue(IsRule31Property));
        }
        public static void SetIsRule32(UIElement element, bool value)
        {
            element.SetValue(IsRule32Property, value);
        }

        public static bool GetIsRule32(UIElement element)
        {
            return (bool)(element.GetValue(IsRule32Property));
        }
        public static void SetIsRule33(UIElement element, bool value)
        {
            element.SetValue(IsRule33Property, value);
        }

        public static bool GetIsRule33(UIElement element)
        {
            return (bool)(element.GetValue(IsRule33Property));
        }
        public static void SetIsRule34(UIElement element, bool value)
        {
            element.SetValue(IsRule34Property, value);
        }

        public static bool GetIsRule34(UIElement element)
        {
            return (bool)(element.GetValue(IsRule34Property));
        }
        public static void SetIsRule35(UIElement element, bool value)
        {
            element.SetValue(IsRule35Property, value);
        }

        public static bool GetIsRule35(UIElement element)
        {
            return (bool)(element.GetValue(IsRule35Property));
        }
        public static void SetIsRule36(UIElement element, bool value)
        {
            element.SetValue(IsRule36Property, value);
        }

        public static bool GetIsRule36(UIElement element)
        {
            return (bool)(element.GetValue(IsRule36Property));
        }
        /// <summary>
        /// A child's style cannot see a parent's flag through inheritance, but it can reach the
        /// value through a binding with RelativeSource FindAncestor and a path of
        /// (local:TabColoringRuleProperties.IsRule37), which updates as the parent's value changes.
        /// </summary>
        public static void SetIsRule37(UIElement element, bool value)
        {
            element.SetValue(IsRule37Property, value);
        }

        public static bool GetIsRule37(UIElement element)
        {
            return (bool)(element.GetValue(IsRule37Property));
        }
        public static void SetIsRule38(UIElement element, bool value)
        {
            element.SetValue(IsRule38Property, value);
        }

        public static bool GetIsRule38(UIElement element)
        {
            return (bool)(element.GetValue(IsRule38Property));
        }
        public static void SetIsRule39(UIElement element, bool value)
        {
            element.SetValue(IsRule39Property, value);
        }

        public static bool GetIsRule39(UIElement element)
        {
            return (bool)(element.GetValue(IsRule39Property));
        }
        /// <summary>
        /// Besides this method, the flag can be set in markup as an attribute, or by a style Setter
        /// whose Property names TabColoringRuleProperties.IsRule40. Such a setter supplies the
        /// value at style precedence, and a later call to this method overrides it for that one
        /// element.
        /// </summary>
        public static void SetIsRule40(UIElement element, bool value)
        {
            element.SetValue(IsRule40Property, value);
        }

        /// <summary>
        /// Returns the value at the moment of the call and gives no notice of later changes. Code
        /// that has to follow changes can bind to the property, register with
        /// DependencyPropertyDescriptor.AddValueChanged for IsRule40Property, or test the flag in a
        /// style Trigger.
        /// </summary>
        public static bool GetIsRule40(UIElement element)
        {
            return (bool)(element.GetValue(IsRule40Property));
        }
        public static void SetIsRule41(UIElement element, bool value)
        {
            element.SetValue(IsRule41Property, value);
        }

        public static bool GetIsRule41(UIElement element)
        {
            return (bool)(element.GetValue(IsRule41Property));
        }
        public static void SetIsRule42(UIElement element, bool value)
        {
            element.SetValue(IsRule42Property, value);
        }

        public static bool GetIsRule42(UIElement element)
        {
            return (bool)(element.GetValue(IsRule42Property));
        }
        public static void SetIsRule43(UIElement element, bool value)
        {
            element.SetValue(IsRule43Property, value);
        }

        public static bool GetIsRule43(UIElement element)
        {
            return (bool)(element.GetValue(IsRule43Property));
        }
        public static void SetIsRule44(UIElement element, bool value)
        {
            element.SetValue(IsRule44Property, value);
        }

        public static bool GetIsRule44(UIElement element)
        {
            return (bool)(element.GetValue(IsRule44Property));
        }
        public static void SetIsRule45(UIElement element, bool value)
        {
            element.SetValue(IsRule45Property, value);
        }

        public static bool GetIsRule45(UIElement element)
        {
            return (bool)(element.GetValue(IsRule45Property));
        }
        public static void SetIsRule46(UIElement element, bool value)
        {
            element.SetValue(IsRule46Property, value);
        }

        public static bool GetIsRule46(UIElement element)
        {
            return (bool)(element.GetValue(IsRule46Property));
        }
        public static void SetIsRule47(UIElement element, bool value)
        {
            element.SetValue(IsRule47Property, value);
        }

        public static bool GetIsRule47(UIElement element)
        {
            return (bool)(element.GetValue(IsRule47Property));
        }
        /// <summary>
        /// As attached properties, the flags can be stored on any UIElement subclass, including
        /// element types that define no such property themselves; the registered owner is this
        /// class, not the element's type.
        /// </summary>
        public static void SetIsRule48(UIElement element, bool value)
        {
            element.SetValue(IsRule48Property, value);
        }

        public static bool GetIsRule48(UIElement element)
        {
            return (bool)(element.GetValue(IsRule48Property));
        }
        public static void SetIsRule49(UIElement element, bool value)
        {
            element.SetValue(IsRule49Property, value);
        }

        public static bool GetIsRule49(UIElement element)
        {
            return (bool)(element.GetValue(IsRule49Property));
        }
        /// <summary>
        /// If the element has a OneWay binding on IsRule50, this call replaces the binding with a
        /// plain local value, and later changes to the bound source no longer reach the flag. With
        /// a TwoWay binding the value is passed on to the source and the binding stays in place.
        /// </summary>
        public static void SetIsRule50(UIElement element, bool value)
        {
            element.SetValue(IsRule50Property, value);
        }

        public static bool GetIsRule50(UIElement element)
        {
            return (bool)(element.GetValue(IsRule50Property));
        }
        public static void SetIsRule51(UIElement element, bool value)
        {
            element.SetValue(IsRule51Property, value);
        }

        public static bool GetIsRule51(UIElement element)
        {
            return (bool)(element.GetValue(IsRule51Property));
        }
        public static void SetIsRule52(UIElement element, bool value)
        {
            element.SetValue(IsRule52Property, value);
        }

        public static bool GetIsRule52(UIElement element)
        {
            return (bool)(element.GetValue(IsRule52Property));
        }
        public static void SetIsRule53(UIElement element, bool value)
        {
            element.SetValue(IsRule53Property, value);
        }

        public static bool GetIsRule53(UIElement element)
        {
            return (bool)(element.GetValue(IsRule53Property));
        }
        public static void SetIsRule54(UIElement element, bool value)
        {
            element.SetValue(IsRule54Property, value);
        }

        public static bool GetIsRule54(UIElement element)
        {
            return (bool)(element.GetValue(IsRule54Property));
        }
        public static void SetIsRule55(UIElement element, bool value)
        {
            element.SetValue(IsRule55Property, value);
        }

        public static bool GetIsRule55(UIElement element)
        {
            return (bool)(element.GetValue(IsRule55Property));
        }
        /// <summary>
        /// With no coerce callback registered, the stored value is exactly the value passed in;
        /// nothing in this class forces a flag back to false because of other flags or of the
        /// element's state.
        /// </summary>
        public static void SetIsRule56(UIElement element, bool value)
        {
            element.SetValue(IsRule56Property, value);
        }

        public static bool GetIsRule56(UIElement element)
        {
            return (bool)(element.GetValue(IsRule56Property));
        }
        public static void SetIsRule57(UIElement element, bool value)
        {
            element.SetValue(IsRule57Property, value);
        }

        public static bool GetIsRule57(UIElement element)
        {
            return (bool)(element.GetValue(IsRule57Property));
        }
        public static void SetIsRule58(UIElement element, bool value)
        {
            element.SetValue(IsRule58Property, value);
        }

        public static bool GetIsRule58(UIElement element)
        {
            return (bool)(element.GetValue(IsRule58Property));
        }
        public static void SetIsRule59(UIElement element, bool value)
        {
            element.SetValue(IsRule59Property, value);
        }

        public static bool GetIsRule59(UIElement element)
        {
            return (bool)(element.GetValue(IsRule59Property));
        }
        /// <summary>
        /// While an animation runs on IsRule60, a value set here is stored but hidden: GetIsRule60
        /// returns the animated value until the animation ends with its fill released or is
        /// removed, and only then does the local value show.
        /// </summary>
        public static void SetIsRule60(UIElement element, bool value)
        {
            element.SetValue(IsRule60Property, value);
        }

        public static bool GetIsRule60(UIElement element)
        {
            return (bool)(element.GetValue(IsRule60Property));
        }
        public static void SetIsRule61(UIElement element, bool value)
        {
            element.SetValue(IsRule61Property, value);
        }

        public static bool GetIsRule61(UIElement element)
        {
            return (bool)(element.GetValue(IsRule61Property));
        }
        public static void SetIsRule62(UIElement element, bool value)
        {
            element.SetValue(IsRule62Property, value);
        }

        public static bool GetIsRule62(UIElement element)
        {
            return (bool)(element.GetValue(IsRule62Property));
        }
        public static void SetIsRule63(UIElement element, bool value)
        {
            element.SetValue(IsRule63Property, value);
        }

        public static bool GetIsRule63(UIElement element)
        {
            return (bool)(element.GetValue(IsRule63Property));
        }
        public static void SetIsRule64(UIElement element, bool value)
        {
            element.SetValue(IsRule64Property, value);
        }

        public static bool GetIsRule64(UIElement element)
        {
            return (bool)(element.GetValue(IsRule64Property));
        }
        public static void SetIsRule65(UIElement element, bool value)
        {
            element.SetValue(IsRule65Property, value);
        }

        public static bool GetIsRule65(UIElement element)
        {
            return (bool)(element.GetValue(IsRule65Property));
        }
        public static void SetIsRule66(UIElement element, bool value)
        {
            element.SetValue(IsRule66Property, value);
        }

        public static bool GetIsRule66(UIElement element)
        {
            return (bool)(element.GetValue(IsRule66Property));
        }
        public static void SetIsRule67(UIElement element, bool value)
        {
            element.SetValue(IsRule67Property, value);
        }

        public static bool GetIsRule67(UIElement element)
        {
            return (bool)(element.GetValue(IsRule67Property));
        }
        public static void SetIsRule68(UIElement element, bool value)
        {
            element.SetValue(IsRule68Property, value);
        }

        public static bool GetIsRule68(UIElement element)
        {
            return (bool)(element.GetValue(IsRule68Property));
        }
        public static void SetIsRule69(UIElement element, bool value)
        {
            element.SetValue(IsRule69Property, value);
        }

        public static bool GetIsRule69(UIElement element)
        {
            return (bool)(element.GetValue(IsRule69Property));
        }
        public static void SetIsRule70(UIElement element, bool value)
        {
            element.SetValue(IsRule70Property, value);
        }

        public static bool GetIsRule70(UIElement element)
        {
            return (bool)(element.GetValue(IsRule70Property));
        }
        public static void SetIsRule71(UIElement element, bool value)
        {
            element.SetValue(IsRule71Property, value);
        }

        public static bool GetIsRule71(UIElement element)
        {
            return (bool)(element.GetValue(IsRule71Property));
        }
        public static void SetIsRule72(UIElement element, bool value)
        {
            element.SetValue(IsRule72Property, value);
        }

        public static bool GetIsRule72(UIElement element)
        {
            return (bool)(element.GetValue(IsRule72Property));
        }
        public static void SetIsRule73(UIElement element, bool value)
        {
            element.SetValue(IsRule73Property, value);
        }

        public static bool GetIsRule73(UIElement element)
        {
            return (bool)(element.GetValue(IsRule73Property));
        }
        public static void SetIsRule74(UIElement element, bool value)
        {
            element.SetValue(IsRule74Property, value);
        }

        public static bool GetIsRule74(UIElement element)
        {
            return (bool)(element.GetValue(IsRule74Property));
        }
        public static void SetIsRule75(UIElement element, bool value)
        {
            element.SetValue(IsRule75Property, value);
        }

        public static bool GetIsRule75(UIElement element)
        {
            return (bool)(element.GetValue(IsRule75Property));
        }
        public static void SetIsRule76(UIElement element, bool value)
        {
            element.SetValue(IsRule76Property, value);
        }

        public static bool GetIsRule76(UIElement element)
        {
            return (bool)(element.GetValue(IsRule76Property));
        }
        public static void SetIsRule77(UIElement element, bool value)
        {
            element.SetValue(IsRule77Property, value);
        }

        public static bool GetIsRule77(UIElement element)
        {
            return (bool)(element.GetValue(IsRule77Property));
        }
        public static void SetIsRule78(UIElement element, bool value)
        {
            element.SetValue(IsRule78Property, value);
        }

        public static bool GetIsRule78(UIElement element)
        {
            return (bool)(element.GetValue(IsRule78Property));
        }
        public static void SetIsRule79(UIElement element, bool value)
        {
            element.SetValue(IsRule79Property, value);
        }

        public static bool GetIsRule79(UIElement element)
        {
            return (bool)(element.GetValue(IsRule79Property));
        }
        /// <summary>
        /// Markup can set the flag as an attribute, but the WPF XAML loader may write the property
        /// through SetValue directly instead of calling this method. Any logic added to a setter
        /// here would therefore not run for values that come from markup.
        /// </summary>
        public static void SetIsRule80(UIElement element, bool value)
        {
            element.SetValue(IsRule80Property, value);
        }

        public static bool GetIsRule80(UIElement element)
        {
            return (bool)(element.GetValue(IsRule80Property));
        }
        public static void SetIsRule81(UIElement element, bool value)
        {
            element.SetValue(IsRule81Property, value);
        }

        public static bool GetIsRule81(UIElement element)
        {
            return (bool)(element.GetValue(IsRule81Property));
        }
        public static void SetIsRule82(UIElement element, bool value)
        {
            element.SetValue(IsRule82Property, value);
        }

        public static bool GetIsRule82(UIElement element)
        {
            return (bool)(element.GetValue(IsRule82Property));
        }
        public static void SetIsRule83(UIElement element, bool value)
        {
            element.SetValue(IsRule83Property, value);
        }

        public static bool GetIsRule83(UIElement element)
        {
            return (bool)(element.GetValue(IsRule83Property));
        }
        public static void SetIsRule84(UIElement element, bool value)
        {
            element.SetValue(IsRule84Property, value);
        }

        public static bool GetIsRule84(UIElement element)
        {
            return (bool)(element.GetValue(IsRule84Property));
        }
        public static void SetIsRule85(UIElement element, bool value)
        {
            element.SetValue(IsRule85Property, value);
        }

        public static bool GetIsRule85(UIElement element)
        {
            return (bool)(element.GetValue(IsRule85Property));
        }
        public static void SetIsRule86(UIElement element, bool value)
        {
            element.SetValue(IsRule86Property, value);
        }

        public static bool GetIsRule86(UIElement element)
        {
            return (bool)(element.GetValue(IsRule86Property));
        }
        public static void SetIsRule87(UIElement element, bool value)
        {
            element.SetValue(IsRule87Property, value);
        }

        public static bool GetIsRule87(UIElement element)
        {
            return (bool)(element.GetValue(IsRule87Property));
        }
        public static void SetIsRule88(UIElement element, bool value)
        {
            element.SetValue(IsRule88Property, value);
        }

        public static bool GetIsRule88(UIElement element)
        {
            return (bool)(element.GetValue(IsRule88Property));
        }
        public static void SetIsRule89(UIElement element, bool value)
        {
            element.SetValue(IsRule89Property, value);
        }

        public static bool GetIsRule89(UIElement element)
        {
            return (bool)(element.GetValue(IsRule89Property));
        }
        /// <summary>
        /// The setter returns nothing and does not report whether the value changed. A caller that
        /// needs the previous value must read it with GetIsRule90 before calling this method.
        /// </summary>
        public static void SetIsRule90(UIElement element, bool value)
        {
            element.SetValue(IsRule90Property, value);
        }

        public static bool GetIsRule90(UIElement element)
        {
            return (bool)(element.GetValue(IsRule90Property));
        }
        public static void SetIsRule91(UIElement element, bool value)
        {
            element.SetValue(IsRule91Property, value);
        }

        public static bool GetIsRule91(UIElement element)
        {
            return (bool)(element.GetValue(IsRule91Property));
        }
        public static void SetIsRule92(UIElement element, bool value)
        {
            element.SetValue(IsRule92Property, value);
        }

        public static bool GetIsRule92(UIElement element)
        {
            return (bool)(element.GetValue(IsRule92Property));
        }
        public static void SetIsRule93(UIElement element, bool value)
        {
            element.SetValue(IsRule93Property, value);
        }

        public static bool GetIsRule93(UIElement element)
        {
            return (bool)(element.GetValue(IsRule93Property));
        }
        public static void SetIsRule94(UIElement element, bool value)
        {
            element.SetValue(IsRule94Property, value);
        }

        public static bool GetIsRule94(UIElement element)
        {
            return (bool)(element.GetValue(IsRule94Property));
        }
        public static void SetIsRule95(UIElement element, bool value)
        {
            element.SetValue(IsRule95Property, value);
        }

        public static bool GetIsRule95(UIElement element)
        {
            return (bool)(element.GetValue(IsRule95Property));
        }
        public static void SetIsRule96(UIElement element, bool value)
        {
            element.SetValue(IsRule96Property, value);
        }

        public static bool GetIsRule96(UIElement element)
        {
            return (bool)(element.GetValue(IsRule96Property));
        }
        public static void SetIsRule97(UIElement element, bool value)
        {
            element.SetValue(IsRule97Property, value);
        }

        public static bool GetIsRule97(UIElement element)
        {
            return (bool)(element.GetValue(IsRule97Property));
        }
        public static void SetIsRule98(UIElement element, bool value)
        {
            element.SetValue(IsRule98Property, value);
        }

        public static bool GetIsRule98(UIElement element)
        {
            return (bool)(element.GetValue(IsRule98Property));
        }
        /// <summary>
        /// Last of the typed pairs. The pairs run in the same order as the fields, from 0 to 99,
        /// and each touches only the field with its own number; when a pair is copied for a new
        /// flag, the field named in both bodies has to be changed to the new one.
        /// </summary>
        public static void SetIsRule99(UIElement element, bool value)
        {
            element.SetValue(IsRule99Property, value);
        }

        /// <summary>
        /// GetIsRule99(e) and GetIsRule(99, e) read the same property, and 99 is the highest index
        /// for which GetIsRule consults the element at all.
        /// </summary>
        public static bool GetIsRule99(UIElement element)
        {
            return (bool)(element.GetValue(IsRule99Property));
        }
        /// <summary>
        /// Picks one of the hundred flags by number and returns its effective value on element,
        /// reading the property directly instead of calling the typed getters. The index is a uint,
        /// so negative numbers cannot arrive; an int of -1 cast to uint becomes uint.MaxValue,
        /// which lands in the default branch and yields false. For indexes 0 through 99 a null
        /// element throws NullReferenceException, and a call from a non-owner thread throws
        /// InvalidOperationException. For 100 and above the element is never touched, so the method
        /// returns false without error.
        /// </summary>
        public static bool GetIsRule(uint i, UIElement element)
        {
            // Every case returns directly, so there is no fall-through and the order of the cases
            // does not matter. What matters is that each label names the field with the same
            // number, since this switch is the only map from a number to a property.
            switch (i)
            {
            // Worked example: GetIsRule(0, e) on an element where SetIsRule0(e, true) was called
            // matches here and returns true; on an untouched element it returns the registered
            // default, false.
            case 0:
                // The cast unboxes the object from GetValue. This is the same read GetIsRule0
                // performs, written out again here instead of calling it, so a change made to one
                // of the two readers does not carry over to the other.
                return (bool)(element.GetValue(IsRule0Property));
            case 1:
                return (bool)(element.GetValue(IsRule1Property));
            case 2:
                return (bool)(element.GetValue(IsRule2Property));
            case 3:
                return (bool)(element.GetValue(IsRule3Property));
            case 4:
                return (bool)(element.GetValue(IsRule4Property));
            case 5:
                return (bool)(element.GetValue(IsRule5Property));
            case 6:
                return (bool)(element.GetValue(IsRule6Property));
            case 7:
                return (bool)(element.GetValue(IsRule7Property));
            case 8:
                return (bool)(element.GetValue(IsRule8Property));
            case 9:
                return (bool)(element.GetValue(IsRule9Property));
            // Example: a loop with uint i running from 0 to 99 over GetIsRule(i, e) visits each
            // case once, in field order; for an element with only IsRule10 set to true, the loop
            // finds true at i = 10 and false at the other ninety-nine indexes.
            case 10:
                return (bool)(element.GetValue(IsRule10Property));
            case 11:
                return (bool)(element.GetValue(IsRule11Property));
            case 12:
                return (bool)(element.GetValue(IsRule12Property));
            case 13:
                return (bool)(element.GetValue(IsRule13Property));
            case 14:
                return (bool)(element.GetValue(IsRule14Property));
            case 15:
                return (bool)(element.GetValue(IsRule15Property));
            case 16:
                return (bool)(element.GetValue(IsRule16Property));
            case 17:
                return (bool)(element.GetValue(IsRule17Property));
            case 18:
                return (bool)(element.GetValue(IsRule18Property));
            case 19:
                return (bool)(element.GetValue(IsRule19Property));
            case 20:
                return (bool)(element.GetValue(IsRule20Property));
            case 21:
                return (bool)(element.GetValue(IsRule21Property));
            case 22:
                return (bool)(element.GetValue(IsRule22Property));
            case 23:
                return (bool)(element.GetValue(IsRule23Property));
            case 24:
                return (bool)(element.GetValue(IsRule24Property));
            case 25:
                return (bool)(element.GetValue(IsRule25Property));
            case 26:
                return (bool)(element.GetValue(IsRule26Property));
            case 27:
                return (bool)(element.GetValue(IsRule27Property));
            case 28:
                return (bool)(element.GetValue(IsRule28Property));
            case 29:
                return (bool)(element.GetValue(IsRule29Property));
            case 30:
                return (bool)(element.GetValue(IsRule30Property));
            // Example: with a style that sets IsRule31 to true and no local value on the element,
            // GetIsRule(31, e) returns true here, because GetValue yields the effective value and
            // not only what SetIsRule31 stored.
            case 31:
                return (bool)(element.GetValue(IsRule31Property));
            case 32:
                return (bool)(element.GetValue(IsRule32Property));
            case 33:
                return (bool)(element.GetValue(IsRule33Property));
            case 34:
                return (bool)(element.GetValue(IsRule34Property));
            case 35:
                return (bool)(element.GetValue(IsRule35Property));
            case 36:
                return (bool)(element.GetValue(IsRule36Property));
            case 37:
                return (bool)(element.GetValue(IsRule37Property));
            case 38:
                return (bool)(element.GetValue(IsRule38Property));
            case 39:
                return (bool)(element.GetValue(IsRule39Property));
            case 40:
                return (bool)(element.GetValue(IsRule40Property));
            case 41:
                return (bool)(element.GetValue(IsRule41Property));
            case 42:
                return (bool)(element.GetValue(IsRule42Property));
            case 43:
                return (bool)(element.GetValue(IsRule43Property));
            case 44:
                return (bool)(element.GetValue(IsRule44Property));
            case 45:
                return (bool)(element.GetValue(IsRule45Property));
            case 46:
                return (bool)(element.GetValue(IsRule46Property));
            case 47:
                return (bool)(element.GetValue(IsRule47Property));
            case 48:
                return (bool)(element.GetValue(IsRule48Property));
            case 49:
                return (bool)(element.GetValue(IsRule49Property));
            // Example: index 50 requested from a background thread reaches this GetValue and
            // throws InvalidOperationException, while index 150 from the same thread returns false
            // from the default branch without any thread check, because the element is never
            // accessed.
            case 50:
                return (bool)(element.GetValue(IsRule50Property));
            case 51:
                return (bool)(element.GetValue(IsRule51Property));
            case 52:
                return (bool)(element.GetValue(IsRule52Property));
            case 53:
                return (bool)(element.GetValue(IsRule53Property));
            case 54:
                return (bool)(element.GetValue(IsRule54Property));
            case 55:
                return (bool)(element.GetValue(IsRule55Property));
            case 56:
                return (bool)(element.GetValue(IsRule56Property));
            case 57:
                return (bool)(element.GetValue(IsRule57Property));
            case 58:
                return (bool)(element.GetValue(IsRule58Property));
            case 59:
                return (bool)(element.GetValue(IsRule59Property));
            case 60:
                return (bool)(element.GetValue(IsRule60Property));
            case 61:
                return (bool)(element.GetValue(IsRule61Property));
            case 62:
                return (bool)(element.GetValue(IsRule62Property));
            // Indexes map one to one, so case 63 reads IsRule63Property and gives exactly what
            // GetIsRule63 returns for the same element at the same moment.
            case 63:
                return (bool)(element.GetValue(IsRule63Property));
            case 64:
                return (bool)(element.GetValue(IsRule64Property));
            case 65:
                return (bool)(element.GetValue(IsRule65Property));
            case 66:
                return (bool)(element.GetValue(IsRule66Property));
            case 67:
                return (bool)(element.GetValue(IsRule67Property));
            case 68:
                return (bool)(element.GetValue(IsRule68Property));
            case 69:
                return (bool)(element.GetValue(IsRule69Property));
            case 70:
                return (bool)(element.GetValue(IsRule70Property));
            case 71:
                return (bool)(element.GetValue(IsRule71Property));
            case 72:
                return (bool)(element.GetValue(IsRule72Property));
            case 73:
                return (bool)(element.GetValue(IsRule73Property));
            case 74:
                return (bool)(element.GetValue(IsRule74Property));
            case 75:
                return (bool)(element.GetValue(IsRule75Property));
            case 76:
                return (bool)(element.GetValue(IsRule76Property));
            case 77:
                return (bool)(element.GetValue(IsRule77Property));
            // Nothing is cached between calls: if IsRule78 was true, GetIsRule(78, e) returns
            // true, and after SetIsRule78(e, false) the next call returns false.
            case 78:
                return (bool)(element.GetValue(IsRule78Property));
            case 79:
                return (bool)(element.GetValue(IsRule79Property));
            case 80:
                return (bool)(element.GetValue(IsRule80Property));
            case 81:
                return (bool)(element.GetValue(IsRule81Property));
            case 82:
                return (bool)(element.GetValue(IsRule82Property));
            case 83:
                return (bool)(element.GetValue(IsRule83Property));
            case 84:
                return (bool)(element.GetValue(IsRule84Property));
            case 85:
                return (bool)(element.GetValue(IsRule85Property));
            case 86:
                return (bool)(element.GetValue(IsRule86Property));
            case 87:
                return (bool)(element.GetValue(IsRule87Property));
            case 88:
                return (bool)(element.GetValue(IsRule88Property));
            case 89:
                return (bool)(element.GetValue(IsRule89Property));
            // Example: for an element whose flags 5 and 90 are true, scanning i from 0 to 99
            // returns true at 5 and 90 only. Continuing the scan up to 119 adds twenty more false
            // results from the default branch.
            case 90:
                return (bool)(element.GetValue(IsRule90Property));
            case 91:
                return (bool)(element.GetValue(IsRule91Property));
            case 92:
                return (bool)(element.GetValue(IsRule92Property));
            case 93:
                return (bool)(element.GetValue(IsRule93Property));
            case 94:
                return (bool)(element.GetValue(IsRule94Property));
            case 95:
                return (bool)(element.GetValue(IsRule95Property));
            case 96:
                return (bool)(element.GetValue(IsRule96Property));
            case 97:
                return (bool)(element.GetValue(IsRule97Property));
            case 98:
                return (bool)(element.GetValue(IsRule98Property));
            // Highest label matched. The labels run from 0 to 99 with no gaps, so every index
            // below 100 reaches a property and every index from 100 up falls through to the
            // default branch.
            case 99:
                return (bool)(element.GetValue(IsRule99Property));
            // Any index of 100 or more returns false without reading the element. GetIsRule(100,
            // e) and GetIsRule(uint.MaxValue, e) both give false even if every flag on e is true,
            // so the result alone cannot tell an out-of-range index from an unset flag.
            default:
                return false;
            }
        }
    }
}
