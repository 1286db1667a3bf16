using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace AccesDadesEF.DataLayer
{
    /// <summary>
    /// There are no comments for BBDDVehiclesEntitiesConnectionSettings in the schema.
    /// </summary>
    public partial class BBDDVehiclesEntitiesConnectionSettings : ObjectContext
    {
        private ObjectSet<Marca> _Marca;
        private ObjectSet<Model> _Model;
        private ObjectSet<Oferta> _Oferta;
        private ObjectSet<Usuari> _Usuaris;
        private ObjectSet<Vehicle> _Vehicle;
    
        #region Constructors

        /// <summary>
        /// Initializes a new BBDDVehiclesEntitiesConnectionSettings object using the connection string found in the 'BBDDVehiclesEntitiesConnectionSettings' section of the application configuration file.
        /// </summary>
        public BBDDVehiclesEntitiesConnectionSettings() : base("name=BBDDVehiclesEntitiesConnectionSettings", "BBDDVehiclesEntitiesConnectionSettings")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }

        /// <summary>
        /// Initialize a new BBDDVehiclesEntitiesConnectionSettings object.
        /// </summary>
        public BBDDVehiclesEntitiesConnectionSettings(string connectionString) : base(connectionString, "BBDDVehiclesEntitiesConnectionSettings")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }

        /// <summary>
        /// Initialize a new BBDDVehiclesEntitiesConnectionSettings object.
        /// </summary>
        public BBDDVehiclesEntitiesConnectionSettings(EntityConnection connection) : base(connection, "BBDDVehiclesEntitiesConnectionSettings")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }

        #endregion

        #region Partial Methods

        partial void OnContextCreated();

        #endregion

        #region ObjectSet Properties

        /// <summary>
        /// There are no comments for Marca in the schema.
        /// </summary>
        public ObjectSet<Marca> Marca
        {
            get  { return _Marca  ?? (_Marca = CreateObjectSet<Marca>("Marca")); }
        }
        
        /// <summary>
        /// There are no comments for Model in the schema.
        /// </summary>
        public ObjectSet<Model> Model
        {
            get  { return _Model  ?? (_Model = CreateObjectSet<Model>("Model")); }
        }
        
        /// <summary>
        /// There are no comments for Oferta in the schema.
        /// </summary>
        public ObjectSet<Oferta> Oferta
        {
            get  { return _Oferta  ?? (_Oferta = CreateObjectSet<Oferta>("Oferta")); }
        }
        
        /// <summary>
        /// There are no comments for Usuaris in the schema.
        /// </summary>
        public ObjectSet<Usuari> Usuaris
        {
            get  { return _Usuaris  ?? (_Usuaris = CreateObjectSet<Usuari>("Usuaris")); }
        }
        
        /// <summary>
        /// There are no comments for Vehicle in the schema.
        /// </summary>
        public ObjectSet<Vehicle> Vehicle
        {
            get  { return _Vehicle  ?? (_Vehicle = CreateObjectSet<Vehicle>("Vehicle")); }
        }

        #endregion

        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Marca EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMarca(Marca marca)
        {
            base.AddObject("Marca", marca);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the Model EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToModel(Model model)
        {
            base.AddObject("Model", model);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the Oferta EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToOferta(Oferta oferta)
        {
            base.AddObject("Oferta", oferta);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the Usuaris EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUsuaris(Usuari usuaris)
        {
            base.AddObject("Usuaris", usuaris);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the Vehicle EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToVehicle(Vehicle vehicle)
        {
            base.AddObject("Vehicle", vehicle);
        }

        #endregion

    }
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BBDDVehiclesModel", Name="Oferta")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Oferta : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Oferta object.
        /// </summary>
        /// <param name="codOferta">Initial value of the CodOferta property.</param>
        /// <param name="codVehicle">Initial value of the CodVehicle property.</param>
        public static Oferta CreateOferta(global::System.Int32 codOferta, global::System.Int32 codVehicle)
        {
            Oferta oferta = new Oferta();
            oferta.CodOferta = codOferta;
            oferta.CodVehicle = codVehicle;
            return oferta;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CodOferta
        {
            get
            {
                return _CodOferta;
            }
            set
            {
                if (_CodOferta != value)
                {
                    OnCodOfertaChanging(value);
                    ReportPropertyChanging("CodOferta");
                    _CodOferta = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CodOferta");
                    OnCodOfertaChanged();
                }
            }
        }
        private global::System.Int32 _CodOferta;
        partial void OnCodOfertaChanging(global::System.Int32 value);
        partial void OnCodOfertaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CodVehicle
        {
            get
            {
                return _CodVehicle;
            }
            set
            {
                OnCodVehicleChanging(value);
                ReportPropertyChanging("CodVehicle");
                _CodVehicle = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CodVehicle");
                OnCodVehicleChanged();
            }
        }
        private global::System.Int32 _CodVehicle;
        partial void OnCodVehicleChanging(global::System.Int32 value);
        partial void OnCodVehicleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Preu_Oferta
        {
            get
            {
                return _Preu_Oferta;
            }
            set
            {
                OnPreu_OfertaChanging(value);
                ReportPropertyChanging("Preu_Oferta");
                _Preu_Oferta = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Preu_Oferta");
                OnPreu_OfertaChanged();
            }
        }
        private Nullable<global::System.Int32> _Preu_Oferta;
        partial void OnPreu_OfertaChanging(Nullable<global::System.Int32> value);
        partial void OnPreu_OfertaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Nom_Comprador
        {
            get
            {
                return _Nom_Comprador;
            }
            set
            {
                OnNom_CompradorChanging(value);
                ReportPropertyChanging("Nom_Comprador");
                _Nom_Comprador = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Nom_Comprador");
                OnNom_CompradorChanged();
            }
        }
        private global::System.String _Nom_Comprador;
        partial void OnNom_CompradorChanging(global::System.String value);
        partial void OnNom_CompradorChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Tfno_Comprador
        {
            get
            {
                return _Tfno_Comprador;
            }
            set
            {
                OnTfno_CompradorChanging(value);
                ReportPropertyChanging("Tfno_Comprador");
                _Tfno_Comprador = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Tfno_Comprador");
                OnTfno_CompradorChanged();
            }
        }
        private global::System.String _Tfno_Comprador;
        partial void OnTfno_CompradorChanging(global::System.String value);
        partial void OnTfno_CompradorChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String E_mail_Comprador
        {
            get
            {
                return _E_mail_Comprador;
            }
            set
            {
                OnE_mail_CompradorChanging(value);
                ReportPropertyChanging("E_mail_Comprador");
                _E_mail_Comprador = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("E_mail_Comprador");
                OnE_mail_CompradorChanged();
            }
        }
        private global::System.String _E_mail_Comprador;
        partial void OnE_mail_CompradorChanging(global::System.String value);
        partial void OnE_mail_CompradorChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BBDDVehiclesModel", "FK_Oferta_Vehicle", "Vehicle")]
        public Vehicle Vehicle
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Vehicle>("BBDDVehiclesModel.FK_Oferta_Vehicle", "Vehicle").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Vehicle>("BBDDVehiclesModel.FK_Oferta_Vehicle", "Vehicle").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Vehicle> VehicleReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Vehicle>("BBDDVehiclesModel.FK_Oferta_Vehicle", "Vehicle");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Vehicle>("BBDDVehiclesModel.FK_Oferta_Vehicle", "Vehicle", value);
                }
            }
        }

        #endregion

    }

    #endregion

}
