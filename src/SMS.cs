/*
 * LINQ to SQL entity for the SMS table: an integer ID key generated by the database, a Content
 * string of up to 200 characters, and a nullable Type. Each setter acts only when the value
 * differs. It raises PropertyChanging before storing the value and PropertyChanged with the
 * property name after, which lets a DataContext track edits so that SubmitChanges writes them.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

[global::System.Data.Linq.Mapping.TableAttribute()]
public class SMS : INotifyPropertyChanging, INotifyPropertyChanged {
    
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
    
    private int _ID;
    
    private string _Content;
    
    private System.Nullable<int> _Type;
    
    public SMS() {
    }
    
    /// <summary>
    /// IsDbGenerated with AutoSync.OnInsert means the database assigns ID and it is copied back
    /// after insert, so new rows leave ID unset.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
    public int ID {
        get {
            return this._ID;
        }
        set {
            if ((this._ID != value)) {
                this.SendPropertyChanging();
                this._ID = value;
                this.SendPropertyChanged("ID");
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Content", DbType="NVarChar(200)")]
    public string Content {
        get {
            return this._Content;
        }
        set {
            if ((this._Content != value)) {
                this.SendPropertyChanging();
                this._Content = value;
                this.SendPropertyChanged("Content");
            }
        }
    }
    
    /// <summary>
    /// Nullable, so a row with no Type never matches a query comparing Type to an integer.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="Int")]
    public System.Nullable<int> Type {
        get {
            return this._Type;
        }
        set {
            if ((this._Type != value)) {
                this.SendPropertyChanging();
                this._Type = value;
                this.SendPropertyChanged("Type");
            }
        }
    }
    
    public event PropertyChangingEventHandler PropertyChanging;
    
    public event PropertyChangedEventHandler PropertyChanged;
    
    /// <summary>
    /// Handlers are null-checked because nothing may be subscribed when the object is used outside
    /// a DataContext.
    /// </summary>
    protected virtual void SendPropertyChanging() {
        if ((this.PropertyChanging != null)) {
            this.PropertyChanging(this, emptyChangingEventArgs);
        }
    }
    
    protected virtual void SendPropertyChanged(string propertyName) {
        if ((this.PropertyChanged != null)) {
            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
