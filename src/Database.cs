/*
 * Maps the app's SQL CE database through LINQ to SQL. Database is the DataContext that exposes the
 * Festival and SMS tables, and Festival is the festival row entity. Festival raises change
 * notifications from its property setters so a DataContext can track edits before SubmitChanges.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.ComponentModel;

public class Database : DataContext {
    /// <summary>
    /// Passes the class's static attribute mapping source, so every context built from a connection
    /// string alone reads the same [Table] and [Column] mapping.
    /// </summary>
    public Database(string connection) : base(connection, mappingSource) {
    }

    public Database(string connection, MappingSource mappingSource) : base(connection, mappingSource) {
    }

    /// <summary>
    /// Each call to GetTable returns the context's table for Festival rows; queries on it run only
    /// when enumerated.
    /// </summary>
    public Table<Festival> Festival {
        get {
            return this.GetTable<Festival>();
        }
    }

    public Table<SMS> SMS {
        get {
            return this.GetTable<SMS>();
        }
    }

    /// <summary>
    /// One AttributeMappingSource is shared by all contexts so the attribute mapping is read once
    /// rather than per instance.
    /// </summary>
    private static MappingSource mappingSource = new AttributeMappingSource();
}

/// <summary>
/// 节日
/// </summary>
[Table]
public class Festival : INotifyPropertyChanging, INotifyPropertyChanged {
    /// <summary>
    /// A single shared args object is reused for every PropertyChanging event, so setters allocate
    /// nothing before a change.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

    private int _ID;

    private string _Name;

    public Festival() {
    }

    /// <summary>
    /// ID is the primary key and NOT NULL, so each festival row needs a distinct ID; callers assign
    /// it themselves.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
    public int ID {
        get {
            return this._ID;
        }
        set {
            // The events fire only when the value really changes, with Changing raised before the
            // field is written and Changed after, so a listener sees the old value first and then
            // the new one.
            if ((this._ID != value)) {
                this.SendPropertyChanging();
                this._ID = value;
                this.SendPropertyChanged("ID");
            }
        }
    }

    /// <summary>
    /// Names are stored as NVarChar(100).
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Name", DbType = "NVarChar(100)")]
    public string Name {
        get {
            return this._Name;
        }
        set {
            if ((this._Name != value)) {
                this.SendPropertyChanging();
                this._Name = value;
                this.SendPropertyChanged("Name");
            }
        }
    }

    public event PropertyChangingEventHandler PropertyChanging;

    public event PropertyChangedEventHandler PropertyChanged;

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
