/*
 * Declares a managed wrapper for a creatable COM class, identified by the GUID in its attributes.
 * Every member is extern, so the runtime forwards each call to the component instead of running C#
 * code, and strings cross the boundary as BSTRs. Constructing the class with new makes the runtime
 * create the COM object and wrap it. Most members come in pairs: a set method that takes one
 * string by reference, and a getter with no arguments that returns a string. Every setting
 * therefore travels as text, whatever it names. These declarations keep no managed state of their
 * own, and events reach subscribers through the source interface named in ComSourceInterfaces,
 * whose value lists interface names separated by null characters and ended by two.
 */
namespace TalbeDex
{

    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("76553916-598D-4ADE-86B3-98A51D973F7D")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("TalbeDex.__clsCalculators2\0\0")]
    public partial class clsCalculators2Class : _clsCalculators2, clsCalculators2, __clsCalculators2_Event
    {

        /// <summary>
        /// The string travels both ways. Because a ref BSTR is marked In and Out, the caller's text
        /// is sent to the component, and whatever the component leaves in the parameter is copied
        /// back into the caller's variable. Pass a variable you can afford to see change. The
        /// DispId fixes this member's dispatch number in the component's type library, and
        /// late-bound callers reach it by that number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        public virtual extern void ShowSciCalc(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strStartingText);

        /// <summary>
        /// Shares the in-and-out string contract of ShowSciCalc and sits on the next DispId. No
        /// managed code runs before the call, so handling of a null reference or an empty starting
        /// text is decided entirely by the component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
        public virtual extern void ShowSimpCalc(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strStartingText);

        /// <summary>
        /// Has two outputs: the returned string, converted from the BSTR the component hands back,
        /// and strEvalMe, which is also written back. Don't assume the two are equal. A failing
        /// HRESULT from the component surfaces as an exception raised by the interop layer, not as
        /// a special return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809355)]
        public virtual extern string Evaluate(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strEvalMe);

        /// <summary>
        /// Takes its argument by reference like the other calls, so the marshaller copies the
        /// component's possibly altered string back into the caller's variable. Other copies of the
        /// same text held elsewhere by the caller are not touched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809356)]
        public virtual extern void Secure(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strPassword);

        /// <summary>
        /// Starts the setter and getter pairs. Each setter sits one DispId below its getter, here
        /// setProductName and ProductName, and the pattern runs unbroken from here down to
        /// setStartWavPath and StartWavPath.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809357)]
        public virtual extern void setProductName(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strName);

        /// <summary>
        /// Takes no arguments and returns the component's BSTR as a managed string. A null BSTR
        /// marshals to a null reference, so callers should be ready for null as well as an empty
        /// string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809358)]
        public virtual extern string ProductName();

        /// <summary>
        /// The path is handed over as plain text with no check on the managed side. Whether it must
        /// exist or be absolute is up to the component, and any rewrite the component makes is
        /// copied back into strPath.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809359)]
        public virtual extern void setIconSetPath(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strPath);

        /// <summary>
        /// Reads the value back through the getter half of the pair. Because this is a separate
        /// call on the same COM object, this declaration does not promise that the result matches,
        /// character for character, the text last given to setIconSetPath.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
        public virtual extern string IconSetPath();

        /// <summary>
        /// Settings that look like flags still cross as strings, so the caller picks the text to
        /// send. What an empty string or an unexpected word means is decided by the component, not
        /// by this wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809361)]
        public virtual extern void setSciShowAudit(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Returns text even for a setting that looks like a switch. Callers who need a bool must
        /// parse the result themselves and handle null or an unrecognised value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809362)]
        public virtual extern string SciShowAudit();

        /// <summary>
        /// The parameter is marked In and Out like every setter here. C# cannot pass a literal to a
        /// ref parameter, so the value goes into a local first: for example, string v = "10";
        /// setSciNumberSystem(ref v); after which v holds what the component left there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809363)]
        public virtual extern void setSciNumberSystem(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Paired by DispId with setSciNumberSystem. The dispatch numbers must keep matching the
        /// component's type library, because late-bound callers going through IDispatch use them to
        /// find the member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809364)]
        public virtual extern string SciNumberSystem();

        /// <summary>
        /// Same shape as the other setters: one BSTR passed by reference, no return value. A
        /// failure inside the component comes back as an exception rather than a status code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809365)]
        public virtual extern void setSciTrigType(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Getter for the value sent through setSciTrigType. The result is a new managed string, so
        /// changing it later does not affect the component's copy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809366)]
        public virtual extern string SciTrigType();

        /// <summary>
        /// Colours are passed as strings too, and this declaration fixes no format for them.
        /// Whatever text the caller uses must be one the component understands, since nothing here
        /// converts a managed Color or integer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809367)]
        public virtual extern void setSciForeColor(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Returns the colour in whatever textual form the component produces. To turn it into a
        /// numeric or Color value, the caller must parse that form itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809368)]
        public virtual extern string SciForeColor();

        /// <summary>
        /// Mirrors setSciForeColor one DispId pair further on, with the same in-and-out string.
        /// Example: string c = "x"; setSciBackColor(ref c); afterwards c holds the component's
        /// text, which may still be "x".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809369)]
        public virtual extern void setSciBackColor(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Getter paired with setSciBackColor. As with every getter here, it takes no arguments and
        /// its result is marshalled from a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809370)]
        public virtual extern string SciBackColor();

        /// <summary>
        /// One of several text settings sent straight to the component. The wrapper adds no
        /// caching, so each call crosses the interop boundary again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809371)]
        public virtual extern void setSciSpeechMouse(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Returns the component's current text for this setting. Calling it twice in a row makes
        /// two separate cross-boundary calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809372)]
        public virtual extern string SciSpeechMouse();

        /// <summary>
        /// Follows the same pattern as setSciSpeechMouse. The caller's variable is overwritten with
        /// whatever the component leaves in the BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809373)]
        public virtual extern void setSciSpeechClick(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Getter paired with setSciSpeechClick. A null result is possible whenever the component
        /// returns a null BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809374)]
        public virtual extern string SciSpeechClick();

        /// <summary>
        /// Setter whose value, like the others, is plain text. Parsing or range checks happen
        /// inside the component, if anywhere, not in this declaration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809375)]
        public virtual extern void setSciAudibleClick(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Reads back the setting sent through setSciAudibleClick as a managed string. Callers
        /// treating it as a flag should compare it against the exact text the component produces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809376)]
        public virtual extern string SciAudibleClick();

        /// <summary>
        /// One of the few setters without the Sci or Smp prefix, but it has the identical
        /// signature: one BSTR by reference, with its getter on the next DispId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809377)]
        public virtual extern void setStandard(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Getter for the setStandard value. It takes no arguments and returns the marshalled BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809378)]
        public virtual extern string Standard();

        /// <summary>
        /// Dimensions are exchanged as text. To ask for a height of 300, a caller puts "300" in a
        /// local, passes it by reference, and reads the variable afterwards in case the component
        /// replaced it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809379)]
        public virtual extern void setSciHeight(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Returns the height as a string, so int.Parse or a similar call is needed before doing
        /// arithmetic with it. An empty or null result must be handled before parsing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809380)]
        public virtual extern string SciHeight();

        /// <summary>
        /// Width counterpart of setSciHeight, with the same text-in, text-back contract. Nothing
        /// here keeps width and height consistent with each other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809381)]
        public virtual extern void setSciWidth(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Returns the width as text, with the same parsing caveats as SciHeight, including the
        /// chance of null or an empty string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809382)]
        public virtual extern string SciWidth();

        /// <summary>
        /// Colour setter for another part of the display, using the same string form the component
        /// expects for the other colour settings in this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809383)]
        public virtual extern void setSciNumberColor(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Getter paired with setSciNumberColor. The colour text comes back exactly as the
        /// component produces it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809384)]
        public virtual extern string SciNumberColor();

        /// <summary>
        /// Another colour setter with the standard in-and-out BSTR parameter. Its DispId sits two
        /// above setSciNumberColor, keeping the setter-getter alternation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809385)]
        public virtual extern void setSciOperatorColor(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Returns the value stored by setSciOperatorColor, marshalled into a new managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809386)]
        public virtual extern string SciOperatorColor();

        /// <summary>
        /// Last of the Sci colour setters. It has the same parameter shape, and validation is left
        /// to the component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809387)]
        public virtual extern void setSciFunctionColor(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Getter for the function colour. Like every getter here it has no parameters, so it
        /// cannot change caller state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809388)]
        public virtual extern string SciFunctionColor();

        /// <summary>
        /// First of the Smp group, which repeats the Sci pattern: one ref BSTR per setter, each
        /// followed by its getter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809389)]
        public virtual extern void setSmpSize(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Returns the value set by setSmpSize as text. Callers who need a number must parse it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809390)]
        public virtual extern string SmpSize();

        /// <summary>
        /// Smp counterpart of setSciShowAudit. The two are separate members with distinct DispIds,
        /// so setting one does not set the other through this wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809391)]
        public virtual extern void setSmpShowAudit(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Getter paired with setSmpShowAudit, returning the component's text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809392)]
        public virtual extern string SmpShowAudit();

        /// <summary>
        /// Background colour for the Smp group, sent as text in the same form the component uses
        /// for the Sci colours.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809393)]
        public virtual extern void setSmpBackColor(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Reads back the Smp background colour as a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809394)]
        public virtual extern string SmpBackColor();

        /// <summary>
        /// Foreground colour setter for the Smp group, with the standard in-and-out string
        /// parameter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809395)]
        public virtual extern void setSmpForeColor(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Getter for the Smp foreground colour. A null BSTR from the component becomes a null
        /// reference here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809396)]
        public virtual extern string SmpForeColor();

        /// <summary>
        /// Font name passed as text. Whether the font exists on the machine is not checked on the
        /// managed side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809397)]
        public virtual extern void setSmpFontName(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Returns the font name the component reports, which this declaration does not promise
        /// equals the text last passed to setSmpFontName.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809398)]
        public virtual extern string SmpFontName();

        /// <summary>
        /// A font size, sent as text like every other value. For example, "12" goes into a local
        /// that is passed by reference and may be rewritten.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809399)]
        public virtual extern void setSmpFontSize(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Returns the font size as a string, to be parsed by the caller before any numeric use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809400)]
        public virtual extern string SmpFontSize();

        /// <summary>
        /// A bold setting that still crosses as a string. The component decides which texts count
        /// as on or off.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809401)]
        public virtual extern void setSmpFontBold(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Getter for the bold setting. Compare its result against the component's own wording
        /// rather than assuming "True" or "1".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809402)]
        public virtual extern string SmpFontBold();

        /// <summary>
        /// Italic setting with the same string contract as setSmpFontBold, one DispId pair further
        /// on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809403)]
        public virtual extern void setSmpFontItalic(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Returns the italic setting as text, which may be null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809404)]
        public virtual extern string SmpFontItalic();

        /// <summary>
        /// Smp width, exchanged as text like setSciWidth. It is a separate member, so changing it
        /// leaves the Sci width untouched through this wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809405)]
        public virtual extern void setSmpWidth(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Returns the Smp width string. Parse it before doing arithmetic, and guard against null
        /// or empty results.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809406)]
        public virtual extern string SmpWidth();

        /// <summary>
        /// Smp counterpart of setSciSpeechMouse, with a separate DispId and the same ref BSTR
        /// parameter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809407)]
        public virtual extern void setSmpSpeechMouse(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Getter paired with setSmpSpeechMouse.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809408)]
        public virtual extern string SmpSpeechMouse();

        /// <summary>
        /// Smp counterpart of setSciSpeechClick. The caller's variable receives whatever the
        /// component writes back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809409)]
        public virtual extern void setSmpSpeechClick(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Returns the value set through setSmpSpeechClick.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809410)]
        public virtual extern string SmpSpeechClick();

        /// <summary>
        /// Smp counterpart of setSciAudibleClick, again as an in-and-out string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809411)]
        public virtual extern void setSmpAudibleClick(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Getter for the Smp audible-click text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809412)]
        public virtual extern string SmpAudibleClick();

        /// <summary>
        /// A setting that exists only in the Smp group, with the same signature as its neighbours.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809413)]
        public virtual extern void setSmpSpeechConfirm(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Getter paired with setSmpSpeechConfirm.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809414)]
        public virtual extern string SmpSpeechConfirm();

        /// <summary>
        /// Decimal places passed as text. For example, "2" is sent in a local variable, and
        /// interpreting it as a count and checking its range is left to the component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809415)]
        public virtual extern void setSmpDecimalPlaces(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Returns the decimal-places setting as a string, to be parsed by callers who need an
        /// integer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809416)]
        public virtual extern string SmpDecimalPlaces();

        /// <summary>
        /// Number colour for the Smp group, sent in the same textual colour form as the Sci
        /// settings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809417)]
        public virtual extern void setSmpNumberColor(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Getter for the Smp number colour.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809418)]
        public virtual extern string SmpNumberColor();

        /// <summary>
        /// Operator colour for the Smp group, with the standard ref BSTR parameter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809419)]
        public virtual extern void setSmpOperatorColor(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Getter paired with setSmpOperatorColor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809420)]
        public virtual extern string SmpOperatorColor();

        /// <summary>
        /// Folder path handed to the component as text, with no existence or format check in
        /// managed code. Any rewritten path is copied back into strValue.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809421)]
        public virtual extern void setUserDataPath(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Returns the path the component holds for user data. It may be null if the component
        /// returns a null BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809422)]
        public virtual extern string UserDataPath();

        /// <summary>
        /// Path to a sound file, passed as text. Whether the file exists or can be played is left
        /// to the component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809423)]
        public virtual extern void setStartWavPath(
            [System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.OutAttribute()]
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            ref System.String strValue);

        /// <summary>
        /// Last getter of the setter and getter pairs. It returns the path stored through
        /// setStartWavPath.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809424)]
        public virtual extern string StartWavPath();

        /// <summary>
        /// Dispatches to the component's own member named Dispose, on the last DispId in this
        /// class. It takes and returns nothing. As an extern COM call it does not release the
        /// runtime callable wrapper, which stays alive until garbage collection or an explicit
        /// Marshal.ReleaseComObject. A call made after it still goes to the same COM object, which
        /// decides how to respond.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809425)]
        public virtual extern void Dispose();
    }
}
