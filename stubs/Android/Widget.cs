// Stand-in for Android.Widget: text, buttons, images, layouts, adapter views (their adapters create
// and bind every item view), filters (run on a pool thread), toasts (written to the host's messages).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Java.Lang;

namespace Android.Widget
{
    public enum ToastLength { Short = 0, Long = 1 }
    public enum ChoiceMode { None = 0, Single = 1, Multiple = 2 }
    public enum LayoutRules { LeftOf = 0, RightOf = 1, Above = 2, Below = 3, AlignParentLeft = 9, AlignParentTop = 10, AlignParentRight = 11, AlignParentBottom = 12, CenterInParent = 13, CenterHorizontal = 14, CenterVertical = 15 }
    public enum Orientation { Horizontal = 0, Vertical = 1 }

    public class Toast : Java.Lang.Object
    {
        readonly string text;
        Toast(string text) { this.text = text; }
        public static Toast MakeText(Context context, string text, [GeneratedEnum] ToastLength duration) => new Toast(text);
        public static Toast MakeText(Context context, ICharSequence text, [GeneratedEnum] ToastLength duration) => new Toast(text?.ToString());
        public static Toast MakeText(Context context, int resId, [GeneratedEnum] ToastLength duration) => new Toast(context.GetString(resId));
        public void Show() => AndroidHost.Message("toast: " + text);
        public void SetGravity(GravityFlags gravity, int xOffset, int yOffset) { }
        public void Cancel() { }
    }

    public class TextView : View
    {
        string text = "";
        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public TextView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<TextChangedEventArgs> BeforeTextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;
        public event EventHandler<EditorActionEventArgs> EditorAction;

        /// <summary>Setting the text (by code or by the host typing) raises the text events.</summary>
        public string Text
        {
            get => text;
            set
            {
                var old = text;
                var now = value ?? "";
                BeforeTextChanged?.Invoke(this, new TextChangedEventArgs(old, 0, old.Length, now.Length));
                text = now;
                TextChanged?.Invoke(this, new TextChangedEventArgs(now, 0, old.Length, now.Length));
                AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(now));
            }
        }
        public ICharSequence TextFormatted { get => new Java.Lang.String(Text); set => Text = value?.ToString(); }
        public string Hint { get; set; }
        public Typeface Typeface { get; set; }
        public float TextSize { get; set; } = 14;
        public GravityFlags Gravity { get; set; }
        public PaintFlags PaintFlags { get; set; }
        public InputTypes InputType { get; set; }
        public TextUtils.TruncateAt Ellipsize { get; set; }
        public int CurrentTextColor { get; private set; } = Color.Black;
        public int MaxLines { get; set; }
        public int LineCount => Text.Split('\n').Length;
        public virtual Android.Text.IEditable EditableText => new Android.Text.Editable(this);

        public void SetText(string text, BufferType type) => Text = text;
        public void SetText(ICharSequence text, BufferType type) => Text = text?.ToString();
        public void SetText(int resid) => Text = Context.GetString(resid);
        public void SetText(char[] text, int start, int len) => Text = new string(text, start, len);
        public void Append(string more) => Text += more;
        public void SetTextColor(Color color) => CurrentTextColor = color;
        public void SetTextColor(ColorStateList colors) => CurrentTextColor = colors?.DefaultColor ?? CurrentTextColor;
        public void SetTextSize(ComplexUnitType unit, float size) => TextSize = size;
        public void SetTypeface(Typeface tf, TypefaceStyle style) => Typeface = tf;
        public void SetSingleLine() { }
        public void SetSingleLine(bool singleLine) { }
        public void SetMaxLines(int maxLines) => MaxLines = maxLines;
        public void SetLines(int lines) { }
        public void SetMaxWidth(int maxPixels) { }
        public void SetMinWidth(int minPixels) { }
        public void SetHint(int resid) => Hint = Context.GetString(resid);
        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom) { }
        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom) { }
        public void SetTextAppearance(int resId) { }
        public void SetTextIsSelectable(bool selectable) { }
        public void SetLineSpacing(float add, float mult) { }
        public void SetError(string error, Drawable icon) => Error = error;
        public string Error { get; set; }
        public void AddTextChangedListener(ITextWatcher watcher)
        {
            BeforeTextChanged += (s, e) => watcher.BeforeTextChanged(new Java.Lang.String(string.Concat(e.Text)), e.Start, e.BeforeCount, e.AfterCount);
            TextChanged += (s, e) => watcher.OnTextChanged(new Java.Lang.String(string.Concat(e.Text)), e.Start, e.BeforeCount, e.AfterCount);
            AfterTextChanged += (s, e) => watcher.AfterTextChanged(EditableText);
        }

        /// <summary>The host's "enter/done" key on the field.</summary>
        public bool PerformEditorAction(Android.Views.InputMethods.ImeAction action)
        {
            if (EditorAction == null) return false;
            var e = new EditorActionEventArgs(action, null);
            EditorAction(this, e);
            return e.Handled;
        }

        protected internal override void ApplyAttributes(XmlAttributeSet attrs)
        {
            base.ApplyAttributes(attrs);
            var t = attrs.Get("text");
            if (t != null) text = attrs.Text(t);
            var h = attrs.Get("hint");
            if (h != null) Hint = attrs.Text(h);
        }

        protected internal override string Describe()
            => base.Describe() + " \"" + Text + "\"" + (Text.Length == 0 && Hint != null ? " (hint: " + Hint + ")" : "");

        public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(Android.Views.InputMethods.ImeAction actionId, KeyEvent e) { ActionId = actionId; Event = e; }
            public Android.Views.InputMethods.ImeAction ActionId { get; }
            public KeyEvent Event { get; }
            public bool Handled { get; set; } = true;
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public EditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public EditText(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected EditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public int SelectionStart { get; private set; }
        public int SelectionEnd { get; private set; }
        public void SelectAll() { SelectionStart = 0; SelectionEnd = Text.Length; }
        public void SetSelection(int index) { SelectionStart = SelectionEnd = index; }
        public void SetSelection(int start, int stop) { SelectionStart = start; SelectionEnd = stop; }
        protected internal override string Describe() => base.Describe() + " [edit]";
    }

    public class AutoCompleteTextView : EditText
    {
        public AutoCompleteTextView(Context context) : base(context) { }
        public AutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public AutoCompleteTextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected AutoCompleteTextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public IListAdapter Adapter { get; set; }
        public int Threshold { get; set; } = 2;
        public event EventHandler<AdapterView.ItemClickEventArgs> ItemClick;
        public void SetAdapter(IListAdapter adapter) => Adapter = adapter;
        public void ShowDropDown() { }
        public void DismissDropDown() { }
        /// <summary>The dump lists the items that contain the typed text (the drop-down).</summary>
        protected internal override string Describe()
        {
            var d = base.Describe();
            if (Adapter == null || Text.Length < Threshold) return d;
            var hits = Enumerable.Range(0, Adapter.Count).Select(i => Adapter.GetItem(i)?.ToString() ?? "")
                .Where(t => t.IndexOf(Text, StringComparison.OrdinalIgnoreCase) >= 0 && t != Text).Take(5).ToList();
            return hits.Count == 0 ? d : d + " suggestions: " + string.Join(" | ", hits);
        }

        /// <summary>The host picks suggestion <paramref name="position"/>.</summary>
        public void PerformCompletion(int position)
        {
            Text = Adapter?.GetItem(position)?.ToString();
            ItemClick?.Invoke(this, new AdapterView.ItemClickEventArgs(null, this, position, position));
        }
    }

    public class MultiAutoCompleteTextView : AutoCompleteTextView
    {
        public MultiAutoCompleteTextView(Context context) : base(context) { }
        public MultiAutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public MultiAutoCompleteTextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected MultiAutoCompleteTextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Button(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public Button(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected Button(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class CompoundButton : Button
    {
        bool isChecked;
        public CompoundButton(Context context) : base(context) { }
        public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public CompoundButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public CompoundButton(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected CompoundButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;
        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                if (value && Parent is RadioGroup g) g.Checked(this);
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(this, value));
            }
        }
        public void SetChecked(bool value) => Checked = value;
        public virtual void Toggle() => Checked = !Checked;
        /// <summary>A tap toggles the state, then raises Click.</summary>
        public override bool PerformClick() { Toggle(); base.PerformClick(); return true; }

        protected internal override void ApplyAttributes(XmlAttributeSet attrs)
        {
            base.ApplyAttributes(attrs);
            if (attrs.Get("checked") == "true") isChecked = true;
        }

        protected internal override string Describe() => base.Describe() + (Checked ? " [x]" : " [ ]");

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(CompoundButton buttonView, bool isChecked) { ButtonView = buttonView; IsChecked = isChecked; }
            public CompoundButton ButtonView { get; }
            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public CheckBox(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected CheckBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }
        public RadioButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public RadioButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected RadioButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        /// <summary>A radio button only turns on when tapped.</summary>
        public override void Toggle() { if (!Checked) Checked = true; }
    }

    public class ToggleButton : CompoundButton
    {
        public ToggleButton(Context context) : base(context) { }
        public ToggleButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ToggleButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context) { }
        public Switch(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class CheckedTextView : TextView
    {
        public CheckedTextView(Context context) : base(context) { }
        public CheckedTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public CheckedTextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected CheckedTextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public bool Checked { get; set; }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public ImageView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>The drawable resource shown (0 when a bitmap/drawable/uri was set instead).</summary>
        public int ImageResource { get; private set; }
        public Bitmap ImageBitmap { get; private set; }
        public Drawable Drawable { get; private set; }
        public Android.Net.Uri ImageUri { get; private set; }
        public ScaleType CurrentScaleType { get; private set; }
        public ColorFilter ColorFilter { get; private set; }
        public ColorStateList ImageTintList { get; set; }
        public bool AdjustViewBounds { get; set; }

        public virtual void SetImageResource(int resId) { ImageResource = resId; ImageBitmap = null; Drawable = null; ImageUri = null; }
        public virtual void SetImageBitmap(Bitmap bm) { ImageBitmap = bm; ImageResource = 0; Drawable = null; ImageUri = null; }
        public virtual void SetImageDrawable(Drawable d) { Drawable = d; ImageResource = d?.ResourceId ?? 0; ImageBitmap = (d as BitmapDrawable)?.Bitmap; ImageUri = null; }
        public virtual void SetImageURI(Android.Net.Uri uri) { ImageUri = uri; ImageResource = 0; ImageBitmap = null; Drawable = null; }
        public void SetColorFilter(Color color) => ColorFilter = new PorterDuffColorFilter(color, PorterDuff.Mode.SrcAtop);
        public void SetColorFilter(Color color, PorterDuff.Mode mode) => ColorFilter = new PorterDuffColorFilter(color, mode);
        public void SetColorFilter(ColorFilter filter) => ColorFilter = filter;
        public void ClearColorFilter() => ColorFilter = null;
        public void SetScaleType(ScaleType scaleType) => CurrentScaleType = scaleType;

        protected internal override void ApplyAttributes(XmlAttributeSet attrs)
        {
            base.ApplyAttributes(attrs);
            var src = attrs.Get("src") ?? attrs.Get("srcCompat");
            if (src != null) ImageResource = ResourceTable.Resolve(attrs.ResourceClass, src);
        }

        protected internal override string Describe()
        {
            var img = ImageResource != 0 ? ResourceTable.NameOf(ImageResource) : ImageBitmap != null ? "bitmap" : ImageUri?.ToString();
            var d = base.Describe();
            return img == null ? d : d + " <" + img + ">";
        }

        public enum ScaleType { Matrix = 0, FitXy = 1, FitStart = 2, FitCenter = 3, FitEnd = 4, Center = 5, CenterCrop = 6, CenterInside = 7 }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ImageButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected ImageButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ProgressBar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected ProgressBar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public int Progress { get; set; }
        public int Max { get; set; } = 100;
        public bool Indeterminate { get; set; }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        protected internal override ViewGroup.LayoutParams GenerateLayoutParams(int width, int height) => new LayoutParams(width, height);
        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, GravityFlags gravity) : base(width, height) { Gravity = gravity; }
            public GravityFlags Gravity { get; set; }
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public Orientation Orientation { get; set; }
        public GravityFlags Gravity { get; set; }
        public float WeightSum { get; set; }
        public void SetGravity(GravityFlags gravity) => Gravity = gravity;
        protected internal override ViewGroup.LayoutParams GenerateLayoutParams(int width, int height) => new LayoutParams(width, height);
        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public float Weight { get; set; }
            public GravityFlags Gravity { get; set; }
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected RelativeLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        protected internal override ViewGroup.LayoutParams GenerateLayoutParams(int width, int height) => new LayoutParams(width, height);
        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            readonly Dictionary<LayoutRules, int> rules = new Dictionary<LayoutRules, int>();
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public void AddRule(LayoutRules verb) => rules[verb] = -1;
            public void AddRule(LayoutRules verb, int subject) => rules[verb] = subject;
            public void RemoveRule(LayoutRules verb) => rules.Remove(verb);
        }
    }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context) { }
        public RadioGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public event EventHandler<CheckedChangeEventArgs> CheckedChange;
        public int CheckedRadioButtonId => (Children.OfType<CompoundButton>().FirstOrDefault(b => b.Checked)?.Id) ?? -1;
        internal void Checked(CompoundButton on)
        {
            foreach (var b in Children.OfType<CompoundButton>().Where(b => b != on && b.Checked)) b.Checked = false;
            CheckedChange?.Invoke(this, new CheckedChangeEventArgs(on.Id));
        }
        public void Check(int id) { if (FindViewById(id) is CompoundButton b) b.Checked = true; }
        public void ClearCheck() { foreach (var b in Children.OfType<CompoundButton>()) b.Checked = false; }
        public class CheckedChangeEventArgs : EventArgs { public CheckedChangeEventArgs(int id) { CheckedId = id; } public int CheckedId { get; } }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ScrollView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected ScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public bool FullScroll(FocusSearchDirection direction) => true;
        public void SmoothScrollTo(int x, int y) => ScrollTo(x, y);
    }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }
        public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected HorizontalScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public bool FullScroll(FocusSearchDirection direction) => true;
    }

    public enum FocusSearchDirection { Up = 33, Down = 130, Left = 17, Right = 66 }

    // ---- adapters ----

    public interface IAdapter : IJavaObject
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }
    public interface IListAdapter : IAdapter { }
    public interface ISpinnerAdapter : IAdapter { View GetDropDownView(int position, View convertView, ViewGroup parent); }
    public interface IFilterable : IJavaObject { Filter Filter { get; } }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        internal event Action Changed;
        protected BaseAdapter() { }
        protected BaseAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) => GetView(position, convertView, parent);
        public virtual bool HasStableIds => false;
        public virtual bool IsEmpty => Count == 0;
        public void NotifyDataSetChanged() => Changed?.Invoke();
        public void NotifyDataSetInvalidated() => Changed?.Invoke();
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        protected BaseAdapter() { }
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => JavaWrap.Of(this[position]);
    }

    /// <summary>Wraps a .NET value in a Java.Lang.Object (strings as Java.Lang.String).</summary>
    public static class JavaWrap
    {
        public static Java.Lang.Object Of(object v) => v as Java.Lang.Object ?? (v is string s ? new Java.Lang.String(s) : v == null ? null : new Boxed(v));
        public sealed class Boxed : Java.Lang.Object { public readonly object Value; public Boxed(object v) { Value = v; } public override string ToString() => Value?.ToString(); }
    }

    /// <summary>Items shown as text in the given layout (its TextView, or android:id/text1 inside it).</summary>
    public class ArrayAdapter : BaseAdapter, IFilterable
    {
        readonly Context context;
        readonly int resource;
        int dropDownResource;
        protected readonly List<object> items;
        public ArrayAdapter(Context context, int resource) : this(context, resource, new List<object>()) { }
        public ArrayAdapter(Context context, int resource, System.Collections.IList objects) { this.context = context; this.resource = resource; items = objects.Cast<object>().ToList(); }
        public Context Context => context;
        public override int Count => items.Count;
        public override Java.Lang.Object GetItem(int position) => JavaWrap.Of(items[position]);
        public override long GetItemId(int position) => position;
        public void SetDropDownViewResource(int resource) => dropDownResource = resource;
        public Filter Filter => null;
        public void Add(Java.Lang.Object item) { items.Add(item); NotifyDataSetChanged(); }
        public void Clear() { items.Clear(); NotifyDataSetChanged(); }

        public override View GetView(int position, View convertView, ViewGroup parent) => Make(resource, position, parent);
        public override View GetDropDownView(int position, View convertView, ViewGroup parent) => Make(dropDownResource != 0 ? dropDownResource : resource, position, parent);

        View Make(int res, int position, ViewGroup parent)
        {
            var v = LayoutInflater.From(context).Inflate(res, parent, false);
            var tv = v as TextView ?? v.FindViewById(Android.Resource.Id.Text1) as TextView ?? v.Find(x => x is TextView) as TextView;
            if (tv != null) tv.Text = items[position]?.ToString();
            return v;
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int resource) : base(context, resource) { }
        public ArrayAdapter(Context context, int resource, IList<T> objects) : base(context, resource, objects.ToList()) { }
        public ArrayAdapter(Context context, int resource, T[] objects) : base(context, resource, objects.ToList()) { }
        public new T GetItem(int position) => (T)items[position];
        public void Add(T item) { items.Add(item); NotifyDataSetChanged(); }
        public void AddAll(ICollection<T> collection) { items.AddRange(collection.Cast<object>()); NotifyDataSetChanged(); }
        public int GetPosition(T item) => items.IndexOf(item);
    }

    /// <summary>Runs PerformFiltering on a pool thread, then PublishResults.</summary>
    public abstract class Filter : Java.Lang.Object
    {
        protected Filter() { }
        protected Filter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        protected abstract FilterResults PerformFiltering(ICharSequence constraint);
        protected abstract void PublishResults(ICharSequence constraint, FilterResults results);
        public void InvokeFilter(ICharSequence constraint)
        {
            Task.Run(() =>
            {
                var r = PerformFiltering(constraint);
                PublishResults(constraint, r);
            });
        }
        public void InvokeFilter(string constraint) => InvokeFilter(constraint == null ? null : new Java.Lang.String(constraint));
    }

    public class FilterResults : Java.Lang.Object
    {
        public FilterResults() { }
        public int Count { get; set; }
        public Java.Lang.Object Values { get; set; }
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AdapterView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected AdapterView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public const int InvalidPosition = -1;
        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        public event EventHandler<NothingSelectedEventArgs> NothingSelected;
        IOnItemClickListener itemClickListener;
        public void SetOnItemClickListener(IOnItemClickListener l) => itemClickListener = l;
        internal bool HasItemClick => ItemClick != null || itemClickListener != null;

        /// <summary>The host taps item <paramref name="position"/>.</summary>
        public bool PerformItemClick(View view, int position, long id)
        {
            bool handled = false;
            if (itemClickListener != null) { itemClickListener.OnItemClick(this, view, position, id); handled = true; }
            if (ItemClick != null) { ItemClick(this, new ItemClickEventArgs(this, view, position, id)); handled = true; }
            LayoutPass.Run();
            return handled;
        }
        public bool PerformItemClick(int position) => PerformItemClick(GetChildAt(position), position, position);

        public void PerformItemLongClick(int position) => ItemLongClick?.Invoke(this, new ItemLongClickEventArgs(this, GetChildAt(position), position, position));
        protected void RaiseItemSelected(int position) => ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, GetChildAt(position), position, position));
        protected void RaiseNothingSelected() => NothingSelected?.Invoke(this, new NothingSelectedEventArgs(this));

        public interface IOnItemClickListener : IJavaObject { void OnItemClick(AdapterView parent, View view, int position, long id); }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
        public class ItemLongClickEventArgs : ItemClickEventArgs
        {
            public ItemLongClickEventArgs(AdapterView parent, View view, int position, long id) : base(parent, view, position, id) { }
            public bool Handled { get; set; } = true;
        }
        public class ItemSelectedEventArgs : ItemClickEventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) : base(parent, view, position, id) { }
        }
        public class NothingSelectedEventArgs : EventArgs
        {
            public NothingSelectedEventArgs(AdapterView parent) { Parent = parent; }
            public AdapterView Parent { get; }
        }
    }

    /// <summary>An adapter view whose children are all the adapter's item views.</summary>
    public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
    {
        T adapter;
        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AdapterView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected AdapterView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual T Adapter
        {
            get => adapter;
            set
            {
                if (adapter is BaseAdapter old) old.Changed -= Refresh;
                adapter = value;
                if (adapter is BaseAdapter b) b.Changed += Refresh;
                Refresh();
            }
        }
        public int Count => adapter?.Count ?? 0;
        public Java.Lang.Object GetItemAtPosition(int position) => adapter?.GetItem(position);

        protected virtual void Refresh()
        {
            RemoveAllViews();
            if (adapter == null) return;
            for (int i = 0; i < adapter.Count; i++)
            {
                var v = adapter.GetView(i, null, this);
                if (v == null) continue;
                (v.Parent as ViewGroup)?.RemoveView(v);
                base.AddView(v, -1);
            }
        }
    }

    public class ListView : AdapterView<IListAdapter>
    {
        readonly HashSet<int> checkedItems = new HashSet<int>();
        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ListView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected ListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public ChoiceMode ChoiceMode { get; set; }
        public int CheckedItemPosition => checkedItems.Count > 0 ? checkedItems.First() : InvalidPosition;
        public Drawable Divider { get; set; }
        public int DividerHeight { get; set; }
        public void SetItemChecked(int position, bool value)
        {
            if (value && ChoiceMode == ChoiceMode.Single) checkedItems.Clear();
            if (value) checkedItems.Add(position); else checkedItems.Remove(position);
        }
        public bool IsItemChecked(int position) => checkedItems.Contains(position);
        public void InvalidateViews() => Refresh();
        public void SmoothScrollToPosition(int position) { }
        public void SetSelection(int position) { }
    }

    public class GridView : AdapterView<IListAdapter>
    {
        public GridView(Context context) : base(context) { }
        public GridView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public int NumColumns { get; set; }
    }

    /// <summary>
    /// A spinner: its children are the item views; a new adapter or SetSelection raises ItemSelected
    /// on the next layout pass (after the activity resumes or the host acts), as the device does.
    /// </summary>
    public class Spinner : AdapterView<ISpinnerAdapter>
    {
        int selected = InvalidPosition, notified = InvalidPosition;
        public Spinner(Context context) : base(context) { }
        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Spinner(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public Spinner(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr) { }
        protected Spinner(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int SelectedItemPosition => selected;
        public Java.Lang.Object SelectedItem => selected >= 0 && selected < Count ? Adapter.GetItem(selected) : null;
        public long SelectedItemId => selected >= 0 && selected < Count ? Adapter.GetItemId(selected) : long.MinValue;
        public View SelectedView => GetChildAt(selected);
        public string Prompt { get; set; }

        /// <summary>A position below 0 leaves the selection as it is, as on the device.</summary>
        public void SetSelection(int position) { if (position >= 0) selected = position; LayoutPass.Request(this); }
        public void SetSelection(int position, bool animate) => SetSelection(position);

        protected override void Refresh()
        {
            base.Refresh();
            if (Count == 0) selected = InvalidPosition;
            else if (selected < 0 || selected >= Count) selected = 0;
            LayoutPass.Request(this);
        }

        internal override void OnLayoutPass()
        {
            if (selected == notified) return;
            notified = selected;
            if (selected >= 0) RaiseItemSelected(selected); else RaiseNothingSelected();
        }

        /// <summary>The host picks item <paramref name="position"/> from the drop-down.</summary>
        public void Select(int position) { SetSelection(position); LayoutPass.Run(); }

        protected internal override string Describe()
        {
            var item = SelectedView is TextView tv ? tv.Text : SelectedView?.Find(v => v is TextView) is TextView t ? t.Text : SelectedItem?.ToString();
            return "Spinner" + (Id != NoId ? " #" + ResourceTable.NameOf(Id) : "") + " \"" + item + "\" (" + Count + " items)" + (Enabled ? "" : " (disabled)");
        }
        internal override bool DumpChildren => false;
    }
}
