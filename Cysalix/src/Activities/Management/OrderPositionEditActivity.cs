/*
 * Edits one order position record on a portrait screen. When the starting intent carries a file
 * name under the OrderPosition key, the record is loaded and its values are copied into the text
 * fields; otherwise a new record is created. In both cases the record is marked as entered
 * manually. Pressing save runs the fields through the private validators, which trim or default
 * the text and set or clear each field's error, and copies accepted values back into the record.
 * The record is saved and its file name returned as an OK result only when none of the checked
 * fields holds an error.
 */
namespace Cysalix.Activities.Management
{
  using System;
  using System.Globalization;
  using System.Text.RegularExpressions;
  using Android.App;
  using Android.Content;
  using Android.Content.PM;
  using Android.OS;
  using Android.Support.V4.App;
  using Android.Widget;
  using Cysalix.Data;
  using Cysalix.Extensions;
  using Util.M4A.Extensions;

  [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
  internal sealed class OrderPositionEditActivity : FragmentActivity
  {
    /// <summary>
    /// The record being edited, set once in OnCreate and changed field by field on every save
    /// attempt, including one that fails validation.
    /// </summary>
    private OrderPosition _orderPosition;

    /// <summary>
    /// Each view property looks its widget up again on every access, so it only works after
    /// SetContentView has run in OnCreate.
    /// </summary>
    private EditText OrdererNameEditText => FindViewById<EditText>(Resource.Id.OrdererNameEditText);
    private EditText OrdererAbbreviationEditText => FindViewById<EditText>(Resource.Id.OrdererAbbreviationEditText);
    private EditText WorkingAreaForestDistrictEditText => FindViewById<EditText>(Resource.Id.WorkingAreaForestDistrictEditText);
    private EditText WorkingAreaSectionEditText => FindViewById<EditText>(Resource.Id.WorkingAreaSectionEditText);
    private EditText RescuePointIdEditText => FindViewById<EditText>(Resource.Id.RescuePointIdEditText);
    private EditText RescuePointDescriptionEditText => FindViewById<EditText>(Resource.Id.RescuePointDescriptionEditText);
    private EditText RescuePointLongitudeEditText => FindViewById<EditText>(Resource.Id.RescuePointLongitudeEditText);
    private EditText RescuePointLatitudeEditText => FindViewById<EditText>(Resource.Id.RescuePointLatitudeEditText);
    private EditText LumberNameEditText => FindViewById<EditText>(Resource.Id.LumberNameEditText);
    private EditText LumberAbbreviationEditText => FindViewById<EditText>(Resource.Id.LumberAbbreviationEditText);
    private EditText BuyerNameEditText => FindViewById<EditText>(Resource.Id.BuyerNameEditText);
    private EditText BuyerAbbreviationEditText => FindViewById<EditText>(Resource.Id.BuyerAbbreviationEditText);
    private EditText OrderNumberEditText => FindViewById<EditText>(Resource.Id.OrderNumberEditText);
    private EditText TreetopEditText => FindViewById<EditText>(Resource.Id.TreetopEditText);
    private EditText ToleranceEditText => FindViewById<EditText>(Resource.Id.ToleranceEditText);
    private EditText EnduranceGuidelineEditText => FindViewById<EditText>(Resource.Id.EnduranceGuidelineEditText);
    private EditText PurposeEditText => FindViewById<EditText>(Resource.Id.PurposeEditText);
    private EditText NoteEditText => FindViewById<EditText>(Resource.Id.NoteEditText);
    private Button SaveButton => FindViewById<Button>(Resource.Id.SaveButton);

    /// <summary>
    /// True when none of the twelve name, abbreviation, area, rescue point and coordinate fields
    /// carries an error. It reads the errors left by the last save pass, so it means something only
    /// right after the validators have run. Treetop, tolerance and the free-text fields are not
    /// part of it.
    /// </summary>
    private bool IsValid=> OrdererNameEditText.Error == null
                          && OrdererAbbreviationEditText.Error == null
                          && WorkingAreaForestDistrictEditText.Error == null
                          && WorkingAreaSectionEditText.Error == null
                          && RescuePointIdEditText.Error == null
                          && RescuePointDescriptionEditText.Error == null
                          && RescuePointLongitudeEditText.Error == null
                          && RescuePointLatitudeEditText.Error == null
                          && LumberNameEditText.Error == null
                          && LumberAbbreviationEditText.Error == null
                          && BuyerNameEditText.Error == null
                          && BuyerAbbreviationEditText.Error == null;

    protected override void OnCreate(Bundle bundle)
    {
      try
      {
        base.OnCreate(bundle);
        this.SetFullScreen(false);

        SetContentView(Resource.Layout.OrderPositionEditLayout);

        // The extra holds a full file name, not a serialized record; a missing extra means a new
        // record.
        string orderPositionFullFilename = Intent.GetStringExtra(nameof(OrderPosition));

        if (orderPositionFullFilename != null)
        {
          _orderPosition = OrderPosition.Load(orderPositionFullFilename);

          OrdererNameEditText.Text = _orderPosition.Orderer.Name;
          OrdererAbbreviationEditText.Text = _orderPosition.Orderer.Abbreviation;
          WorkingAreaForestDistrictEditText.Text = _orderPosition.WorkingArea.ForestDistrict;
          WorkingAreaSectionEditText.Text = _orderPosition.WorkingArea.Section;
          RescuePointIdEditText.Text = _orderPosition.RescuePoint.Id;
          RescuePointDescriptionEditText.Text = _orderPosition.RescuePoint.Description;

          // A zero coordinate leaves the field empty instead of showing 0.00000, and saving an
          // empty coordinate stores 0 again. A longitude of 8.5 is shown as 8.50000, always with a
          // dot because of the invariant culture.
          if (_orderPosition.RescuePoint.Long != default(double))
            RescuePointLongitudeEditText.Text = _orderPosition.RescuePoint.Long.ToString("0.00000", CultureInfo.InvariantCulture);
          if (_orderPosition.RescuePoint.Lat != default(double))
            RescuePointLatitudeEditText.Text = _orderPosition.RescuePoint.Lat.ToString("0.00000", CultureInfo.InvariantCulture);

          LumberNameEditText.Text = _orderPosition.Lumber.Name;
          LumberAbbreviationEditText.Text = _orderPosition.Lumber.Abbreviation;
          BuyerNameEditText.Text = _orderPosition.Buyer.Name;
          BuyerAbbreviationEditText.Text = _orderPosition.Buyer.Abbreviation;

          // As with the coordinates, a zero value leaves the field empty, and ValidateInt32 writes
          // 0 back on save.
          if (_orderPosition.Treetop != default(int))
            TreetopEditText.Text = _orderPosition.Treetop.ToString();

          if (_orderPosition.Tolerance != default(int))
            ToleranceEditText.Text = _orderPosition.Tolerance.ToString();

          OrderNumberEditText.Text = _orderPosition.OrderNumber;
          EnduranceGuidelineEditText.Text = _orderPosition.EnduranceGuideline;
          PurposeEditText.Text = _orderPosition.Purpose;
          NoteEditText.Text = _orderPosition.Note;
        }
        else
        {
          _orderPosition = OrderPosition.CreateNew();
        }

        // Set for loaded and new records alike, so a record edited here is marked manual whatever
        // state it was loaded with.
        _orderPosition.RecordState = RecordStateEnum.Manually;

        SaveButton.Click += OnSaveButtonClick;
      }
      catch (Exception e)
      {
        // Errors while loading are logged and toasted, and the screen closes without a result.
        AppHelper.Log.Error(e.Message);
        Toast.MakeText(this, e.Message, ToastLength.Short).Show();
        Finish();
      }
    }

    /// <summary>
    /// Asks before leaving. Only the yes button calls the base handler, which closes the screen
    /// without an OK result. Because the dialog is not cancelable, the back key cannot dismiss it.
    /// </summary>
    public override void OnBackPressed()
    {
      new AlertDialog.Builder(this)
        .SetIcon(Resource.Drawable.edit)
        .SetTitle(Resource.String.soft_exit_title)
        .SetView(new TextView(this) { Text = Resources.GetString(Resource.String.back_button_hint) })
        .SetNegativeButton(Resource.String.no, (s, ea) =>
        {
          return;
        })
        .SetPositiveButton(Resource.String.yes, (s, ea) =>
        {
          base.OnBackPressed();
        })
        .SetCancelable(false)
        .Create().Show();
    }

    #region --- private methods ---

    /// <summary>
    /// Writes the cleaned text back into the widget, and callers read it from there. " AB C "
    /// becomes "AB C", or "ABC" when replaceWhiteSpaces is set. An empty result sets the too-short
    /// error; anything else clears the error.
    /// </summary>
    private bool ValidateStringLength(EditText editText, bool replaceWhiteSpaces = false)
    {
      editText.Text = editText.Text.Trim(); // removes leading and trailing whitespace

      if (replaceWhiteSpaces)
        editText.Text = editText.Text.Replace(" ", string.Empty).Replace("\t", string.Empty);

      if (editText.Text.Length == 0)
      {
        editText.Error = Resources.GetString(Resource.String.validation_stringtoshort);
        return false;
      }

      editText.Error = null;
      return true;
    }

    /// <summary>
    /// Accepts only a plain decimal with an optional sign in the invariant culture, with no leading
    /// blanks, exponent or comma. For the range -180 to 180, "12.5" passes, while "200" and "12,5"
    /// get the out-of-range error with both limits filled in.
    /// </summary>
    private bool ValidateDoubleWithinRange(EditText editText, double minValue, double maxValue)
    {
      double validatedValue;
      var parsingIsSuccesfull = double.TryParse(editText.Text, NumberStyles.AllowDecimalPoint
        | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out validatedValue);

      // if parsing of the value is not succesfull (Text = string.Empty)
      // we will set the Text property implicitly to 0.
      var isEmpty = string.IsNullOrWhiteSpace(editText.Text);
      if (!parsingIsSuccesfull && isEmpty)
        editText.Text = default(double).ToString("0.00000", CultureInfo.InvariantCulture);

      // An empty field leaves the value at 0, which is inside both coordinate ranges, so it
      // passes and is stored as 0; other text that does not parse is out of range.
      if (!parsingIsSuccesfull && !isEmpty || validatedValue < minValue || validatedValue > maxValue)
      {
        editText.Error = Resources.GetString(Resource.String.validation_outofrange, new Java.Lang.Object[] { minValue, maxValue });
        return false;
      }

      editText.Error = null;
      return true;
    }

    /// <summary>
    /// Always returns true and clears the error. Text that is not a signed whole number, including
    /// an empty field or one beyond the int range, is replaced with 0, so the following int.Parse
    /// succeeds; "12.5" becomes "0".
    /// </summary>
    private bool ValidateInt32(EditText editText)
    {
      int validatedValue;
      // true for success, false for failure
      var parsingIsSuccesfull = int.TryParse(editText.Text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out validatedValue);

      // if parsing of the value is not succesfull (Text = string.Empty)
      // we will set the Text property implicitly to 0.
      if (!parsingIsSuccesfull)
        editText.Text = default(int).ToString();

      editText.Error = null;
      return true;
    }

    /// <summary>
    /// The pattern may match anywhere in the text unless it is anchored.
    /// </summary>
    private bool ValidateRegexByPattern(EditText editText, string regexPattern, int errorTextResourceId)
    {
      if (!Regex.IsMatch(editText.Text, regexPattern))
      {
        editText.Error = Resources.GetString(errorTextResourceId);
        return false;
      }

      editText.Error = null;
      return true;
    }

    #endregion

    /// <summary>
    /// Every validator runs even after an earlier one fails, so all wrong fields show their errors
    /// at once. Accepted values go into the record immediately, so a failed pass still leaves them
    /// in memory while nothing is saved.
    /// </summary>
    private void OnSaveButtonClick(object sender, EventArgs e)
    {
      try
      {
        if (ValidateStringLength(OrdererNameEditText))
          _orderPosition.Orderer.Name = OrdererNameEditText.Text;

        if (ValidateStringLength(OrdererAbbreviationEditText, true))
          _orderPosition.Orderer.Abbreviation = OrdererAbbreviationEditText.Text;

        if (ValidateStringLength(WorkingAreaForestDistrictEditText))
          _orderPosition.WorkingArea.ForestDistrict = WorkingAreaForestDistrictEditText.Text;

        if (ValidateStringLength(WorkingAreaSectionEditText))
          _orderPosition.WorkingArea.Section = WorkingAreaSectionEditText.Text;

        // Spaces and tabs are removed first, and && skips the pattern for an empty field, which
        // keeps the too-short error. "AB 12-345" becomes "AB12-345" and matches. "ABCDEF-1" fails,
        // because at most five letters or digits may precede the hyphen.
        if (ValidateStringLength(RescuePointIdEditText, true) &&
             ValidateRegexByPattern(RescuePointIdEditText, @"^[a-zA-Z0-9]{1,5}-\d{1,5}$", Resource.String.validation_wronginputpattern))
          _orderPosition.RescuePoint.Id = RescuePointIdEditText.Text;

        if (ValidateStringLength(RescuePointDescriptionEditText))
          _orderPosition.RescuePoint.Description = RescuePointDescriptionEditText.Text;

        // The validator has already turned an empty field into 0.00000 and passed only parsable
        // text, so this parse succeeds.
        if (ValidateDoubleWithinRange(RescuePointLongitudeEditText, -180.0, 180.0))
          _orderPosition.RescuePoint.Long = double.Parse(RescuePointLongitudeEditText.Text, CultureInfo.InvariantCulture);

        if (ValidateDoubleWithinRange(RescuePointLatitudeEditText, -90.0, 90.0))
          _orderPosition.RescuePoint.Lat = double.Parse(RescuePointLatitudeEditText.Text, CultureInfo.InvariantCulture);

        if (ValidateStringLength(LumberNameEditText))
          _orderPosition.Lumber.Name = LumberNameEditText.Text;

        if (ValidateStringLength(LumberAbbreviationEditText, true))
          _orderPosition.Lumber.Abbreviation = LumberAbbreviationEditText.Text;

        if (ValidateStringLength(BuyerNameEditText))
          _orderPosition.Buyer.Name = BuyerNameEditText.Text;

        if (ValidateStringLength(BuyerAbbreviationEditText, true))
          _orderPosition.Buyer.Abbreviation = BuyerAbbreviationEditText.Text;


        if (ValidateInt32(TreetopEditText))
          _orderPosition.Treetop = int.Parse(TreetopEditText.Text);

        if (ValidateInt32(ToleranceEditText))
          _orderPosition.Tolerance = int.Parse(ToleranceEditText.Text);


        _orderPosition.OrderNumber = OrderNumberEditText.Text; // unnecessary to validate
        _orderPosition.EnduranceGuideline = EnduranceGuidelineEditText.Text; // unnecessary to validate
        _orderPosition.Purpose = PurposeEditText.Text; // unnecessary to validate
        _orderPosition.Note = NoteEditText.Text; // unnecessary to validate

        // Only the fields checked in IsValid can block saving; otherwise the screen stays open
        // with the errors shown.
        if (IsValid)
        {
          // A null manager version marks a record never saved here. The version and both times are
          // stamped once from a single DateTime.Now, so created and sent match.
          if (_orderPosition.ManagerVersion == null)
          {
            _orderPosition.ManagerVersion = AppHelper.VersionName;
            DateTime dateNow = DateTime.Now;
            _orderPosition.DateTimeCreated = dateNow;
            _orderPosition.DateTimeSent = dateNow;
          }

          _orderPosition.Save();

          // The caller receives the saved file's full name under the same key that OnCreate reads.
          Intent intent = new Intent().PutExtra(nameof(OrderPosition), _orderPosition.FullXmlFileName);
          SetResult(Result.Ok, intent);
          Finish();
        }
      }
      catch (Exception exception)
      {
        // Save errors keep the screen open and show a dialog, whereas load errors in OnCreate
        // close it.
        AppHelper.Log.Error(exception.Message);
        this.ShowDangerDialog(Resource.String.error, exception.Message);
      }
    }
  }
}
