/*
 * User control that opens a modal dialog by registering a startup call to showMessageDialog. It
 * also answers client callbacks about a dropdown choice. On every load it registers a CallServer
 * script function; that function sends an argument to the server, and the result comes back to
 * ReceiveServerData. RaiseCallbackEvent reads a JSON object with a "value" key and stores a JSON
 * reply in Message, which GetCallbackResult returns. On postback, the OK button copies the
 * selected dropdown text into SelectedValue and raises OkClicked.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;

    /// <summary>
    /// This user control creates a Modal Popup div (using jQuery) with a given message. It supports CallBack and PostBacks.
    /// </summary>
public partial class PopMessageControl : UserControl, System.Web.UI.ICallbackEventHandler
{
    #region Private Fields

    /// <summary>
    /// Backing delegate for OkClicked. When it is null, the button handler does nothing, not even
    /// read the dropdown.
    /// </summary>
    private PopupMessageHandler _okClicked;
    /// <summary>
    /// Reply for the callback. It stays empty unless RaiseCallbackEvent serializes Items into it.
    /// </summary>
    private string Message = string.Empty;
    private string _title = "Title";
    private int _height = 260;
    private int _width = 480;
    private Dictionary<string, object> Items;
    /// <summary>
    /// The page sets this before Show to preselect the dropdown, and the OK handler sets it to the
    /// chosen item's text.
    /// </summary>
    public string SelectedValue;
    
    #endregion Private Fields

    #region Event Handlers

    protected void Page_Load(object sender, EventArgs e)
    {
        AddCallbackReference();
    }

    protected void btnDialogCloser_Click(object sender, EventArgs e)
    {
        if (_okClicked != null)
        {
            // Reads the selected item's text, while Show assigns SelectedValue to the dropdown's
            // value.
            SelectedValue = ddlActions.SelectedItem.Text; 
            // Name and ID are passed empty, so handlers read SelectedValue from the sender
            // instead.
            _okClicked(this, new PopupMessageArgs("", ""));
        }
    }
    
    #endregion Event Handlers

    #region Public Properties

    public string ImageUrl { get; set; }
    public string Title
    {
        get
        {
            // Encoded on read, so markup using Title gets escaped text while the setter keeps the
            // raw value.
            return HttpUtility.HtmlEncode(_title);
        }
        set
        {
            _title = value;
        }
    }
    public event PopupMessageHandler OkClicked
    {
        add { _okClicked += value; }
        remove { _okClicked -= value; }
    }

    public PopupButtonSet PopupButtonSet { get; set; }
    
    /// <summary>
    /// Renders a 25 by 25 pixel img tag to a string for the markup, or an empty string when
    /// ImageUrl is null or empty.
    /// </summary>
    protected string ImageHTML
    {
        get
        {
            if (!string.IsNullOrEmpty(ImageUrl))
            {
                Image img = new Image();
                img.ImageUrl = ImageUrl;
                img.Width = new Unit(25, UnitType.Pixel);
                img.Height = new Unit(25, UnitType.Pixel);
                TextWriter stringWriter = new StringWriter();
                HtmlTextWriter htmlWriter = new HtmlTextWriter(stringWriter);
                img.RenderControl(htmlWriter);
                return stringWriter.ToString();
            }
            else return string.Empty;
        }
    }

    public int Height
    {
        get
        {
            return _height;
        }
        set
        {
            _height = value;
        }
    }

    public int Width
    {
        get
        {
            return _width;
        }
        set
        {
            _width = value;
        }
    }

    #endregion Public Properties

    #region CallBack Implementation

    public string GetCallbackResult()
    {
        //Return some data to the client.
        return Message;
    }

    public void RaiseCallbackEvent(string eventArgument)
    {
        JavaScriptSerializer serializer = new JavaScriptSerializer();
        // Expects a JSON object of string pairs, for example {"value":"Wrong"}.
        Dictionary<string, string> item = (Dictionary<string, string>) serializer.Deserialize(eventArgument, typeof(Dictionary<string, string>));

        if (item.Keys.Contains("value"))
        {
            ///Do whatever you want with what you just got and store the result in Message.
            Items = new Dictionary<string, object>();

            // Worked case: "Wrong" yields {"success":"false","msg":"You chose the wrong action."}.
            // Any value other than the two cases leaves Items empty, so the reply is {}.
            switch (item["value"])
            {
                case "Correct":
                    Items.Add("success", "true");
                    break;
                case "Wrong":
                    Items.Add("success", "false");
                    Items.Add("msg", "You chose the wrong action.");
                    break;
            }
            
        }

        // Without a "value" key, Items stays null and Message is left as it was.
        if (Items != null)
        {
            Message = serializer.Serialize(Items);
        }
    }

    /// <summary>
    /// Shows the Modal popup div.
    /// </summary>
    public void Show()
    {
        //Open the modal popup
        Page.ClientScript.RegisterStartupScript(GetType(), "popUpMessage", "showMessageDialog();", true);

        // Runs after the script is registered. An empty SelectedValue keeps the dropdown's current
        // selection.
        if (!String.IsNullOrEmpty(this.SelectedValue))
        {
            ddlActions.SelectedValue = SelectedValue;
        }
    }

    /// <summary>
    /// Adds a callback reference  to the page's client script manager.
    /// </summary>
    private void AddCallbackReference()
    {
        ClientScriptManager cs = this.Page.ClientScript;
        // The final true makes the call asynchronous. The client supplies arg and context, and
        // ReceiveServerData receives GetCallbackResult's string.
        string cb = cs.GetCallbackEventReference(this, "arg", "ReceiveServerData", "context", true);
        string cbScript = "function CallServer(arg, context) {" + cb + "; }";
        // Keyed by type and name, so several instances on one page register CallServer only once.
        cs.RegisterClientScriptBlock(this.GetType(), "CallServer", cbScript, true);
    }

    #endregion CallBack Implementation
}

/// <summary>
/// Choice of dialog buttons. The code-behind only stores it in the PopupButtonSet property.
/// </summary>
public enum PopupButtonSet
{
    Ok,
    Close,
    OkPostback,
    OkPostbackClose
}

/// <summary>
/// Event data with a name and an ID, both empty when raised by the OK button.
/// </summary>
public class PopupMessageArgs : EventArgs
{
    public string Name;
    public string ID;
    public PopupMessageArgs(string name, string id) { Name = name; ID = id; }
}

public delegate void PopupMessageHandler(object sender, PopupMessageArgs args);
