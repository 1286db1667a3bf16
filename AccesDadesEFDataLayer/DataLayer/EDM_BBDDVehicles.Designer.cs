using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

[assembly: EdmSchemaAttribute()]
#region EDM Relationship Metadata

[assembly: EdmRelationshipAttribute("BBDDVehiclesModel", "FK_Model_Marca", "Marca", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(AccesDadesEF.DataLayer.Marca), "Model", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(AccesDadesEF.DataLayer.Model), true)]
[assembly: EdmRelationshipAttribute("BBDDVehiclesModel", "FK_Vehicle_Model", "Model", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(AccesDadesEF.DataLayer.Model), "Vehicle", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(AccesDadesEF.DataLayer.Vehicle), true)]
[assembly: EdmRelationshipAttribute("BBDDVehiclesModel", "FK_Vehicle_Usuaris", "Usuaris", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(AccesDadesEF.DataLayer.Usuari), "Vehicle", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(AccesDadesEF.DataLayer.Vehicle), true)]
[assembly: EdmRelationshipAttribute("BBDDVehiclesModel", "FK_Oferta_Vehicle", "Vehicle", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(AccesDadesEF.DataLayer.Vehicle), "Oferta", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(AccesDadesEF.DataLayer.Oferta), true)]

#endregion

namespace AccesDadesEF.DataLayer
{
    #region Contexts
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class BBDDVehiclesEntities : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Initializes a new BBDDVehiclesEntities object using the connection string found in the 'BBDDVehiclesEntities' section of the application configuration file.
        /// </summary>
        public BBDDVehiclesEntities() : base("name=BBDDVehiclesEntities", "BBDDVehiclesEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new BBDDVehiclesEntities object.
        /// </summary>
        public BBDDVehiclesEntities(string connectionString) : base(connectionString, "BBDDVehiclesEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new BBDDVehiclesEntities object.
        /// </summary>
        public BBDDVehiclesEntities(EntityConnection connection) : base(connection, "BBDDVehiclesEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        #endregion
        #region ObjectSet Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Marca> Marcas
        {
            get
            {
                if ((_Marcas == null))
                {
                    _Marcas = base.CreateObjectSet<Marca>("Marcas");
                }
                return _Marcas;
            }
        }
        private ObjectSet<Marca> _Marcas;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Model> Models
        {
            get
            {
                if ((_Models == null))
                {
                    _Models = base.CreateObjectSet<Model>("Models");
                }
                return _Models;
            }
        }
        private ObjectSet<Model> _Models;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Oferta> Ofertas
        {
            get
            {
                if ((_Ofertas == null))
                {
                    _Ofertas = base.CreateObjectSet<Oferta>("Ofertas");
                }
                return _Ofertas;
            }
        }
        private ObjectSet<Oferta> _Ofertas;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Usuari> Usuaris
        {
            get
            {
                if ((_Usuaris == null))
                {
                    _Usuaris = base.CreateObjectSet<Usuari>("Usuaris");
                }
                return _Usuaris;
            }
        }
        private ObjectSet<Usuari> _Usuaris;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Vehicle> Vehicles
        {
            get
            {
                if ((_Vehicles == null))
                {
                    _Vehicles = base.CreateObjectSet<Vehicle>("Vehicles");
                }
                return _Vehicles;
            }
        }
        private ObjectSet<Vehicle> _Vehicles;
        #endregion
        #region AddTo Methods
        
        /// <summary>
        /// Deprecated Method for adding a new object to the Marcas EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMarcas(Marca marca)
        {
            base.AddObject("Marcas", marca);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the Models EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToModels(Model model)
        {
            base.AddObject("Models", model);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the Ofertas EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToOfertas(Oferta oferta)
        {
            base.AddObject("Ofertas", oferta);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the Usuaris EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUsuaris(Usuari usuari)
        {
            base.AddObject("Usuaris", usuari);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the Vehicles EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToVehicles(Vehicle vehicle)
        {
            base.AddObject("Vehicles", vehicle);
        }

        #endregion
    }
    #endregion
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BBDDVehiclesModel", Name="Marca")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Marca : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Marca object.
        /// </summary>
        /// <param name="codMarca">Initial value of the CodMarca property.</param>
        public static Marca CreateMarca(global::System.Int32 codMarca)
        {
            Marca marca = new Marca();
            marca.CodMarca = codMarca;
            return marca;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CodMarca
        {
            get
            {
                return _CodMarca;
            }
            set
            {
                if (_CodMarca != value)
                {
                    ReportPropertyChanging("CodMarca");
                    _CodMarca = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CodMarca");
                }
            }
        }
        private global::System.Int32 _CodMarca;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Nom
        {
            get
            {
                return _Nom;
            }
            set
            {
                ReportPropertyChanging("Nom");
                _Nom = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Nom");
            }
        }
        private global::System.String _Nom;

        #endregion
    	#region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BBDDVehiclesModel", "FK_Model_Marca", "Model")]
        public EntityCollection<Model> Models
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Model>("BBDDVehiclesModel.FK_Model_Marca", "Model");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Model>("BBDDVehiclesModel.FK_Model_Marca", "Model", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="BBDDVehiclesModel", Name="Model")]
    public partial class Model : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Model object.
        /// </summary>
        /// <param name="codModel">Initial value of the CodModel property.</param>
        /// <param name="codMarca">Initial value of the CodMarca property.</param>
        public static Model CreateModel(global::System.Int32 codModel, global::System.Int32 codMarca)
        {
            Model model = new Model();
            model.CodModel = codModel;
            model.CodMarca = codMarca;
            return model;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CodModel
        {
            get
            {
                return _CodModel;
            }
            set
            {
                if (_CodModel != value)
                {
                    ReportPropertyChanging("CodModel");
                    _CodModel = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CodModel");
                }
            }
        }
        private global::System.Int32 _CodModel;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CodMarca
        {
            get
            {
                return _CodMarca;
            }
            set
            {
                ReportPropertyChanging("CodMarca");
                _CodMarca = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CodMarca");
            }
        }
        private global::System.Int32 _CodMarca;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Nom
        {
            get
            {
                return _Nom;
            }
            set
            {
                ReportPropertyChanging("Nom");
                _Nom = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Nom");
            }
        }
        private global::System.String _Nom;

        #endregion
    	#region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BBDDVehiclesModel", "FK_Model_Marca", "Marca")]
        public Marca Marca
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Marca>("BBDDVehiclesModel.FK_Model_Marca", "Marca").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Marca>("BBDDVehiclesModel.FK_Model_Marca", "Marca").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Marca> MarcaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Marca>("BBDDVehiclesModel.FK_Model_Marca", "Marca");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Marca>("BBDDVehiclesModel.FK_Model_Marca", "Marca", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BBDDVehiclesModel", "FK_Vehicle_Model", "Vehicle")]
        public EntityCollection<Vehicle> Vehicles
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Vehicle>("BBDDVehiclesModel.FK_Vehicle_Model", "Vehicle");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Vehicle>("BBDDVehiclesModel.FK_Vehicle_Model", "Vehicle", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BBDDVehiclesModel", Name="Usuari")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Usuari : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Usuari object.
        /// </summary>
        /// <param name="codUsuari">Initial value of the CodUsuari property.</param>
        public static Usuari CreateUsuari(global::System.Int32 codUsuari)
        {
            Usuari usuari = new Usuari();
            usuari.CodUsuari = codUsuari;
            return usuari;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CodUsuari
        {
            get
            {
                return _CodUsuari;
            }
            set
            {
                if (_CodUsuari != value)
                {
                    ReportPropertyChanging("CodUsuari");
                    _CodUsuari = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CodUsuari");
                }
            }
        }
        private global::System.Int32 _CodUsuari;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Nom_Usuari
        {
            get
            {
                return _Nom_Usuari;
            }
            set
            {
                ReportPropertyChanging("Nom_Usuari");
                _Nom_Usuari = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Nom_Usuari");
            }
        }
        private global::System.String _Nom_Usuari;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Password
        {
            get
            {
                return _Password;
            }
            set
            {
                ReportPropertyChanging("Password");
                _Password = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Password");
            }
        }
        private global::System.String _Password;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String E_mail
        {
            get
            {
                return _E_mail;
            }
            set
            {
                ReportPropertyChanging("E_mail");
                _E_mail = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("E_mail");
            }
        }
        private global::System.String _E_mail;

        #endregion
    	#region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BBDDVehiclesModel", "FK_Vehicle_Usuaris", "Vehicle")]
        public EntityCollection<Vehicle> Vehicles
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Vehicle>("BBDDVehiclesModel.FK_Vehicle_Usuaris", "Vehicle");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Vehicle>("BBDDVehiclesModel.FK_Vehicle_Usuaris", "Vehicle", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BBDDVehiclesModel", Name="Vehicle")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Vehicle : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Vehicle object.
        /// </summary>
        /// <param name="codVehicle">Initial value of the CodVehicle property.</param>
        /// <param name="codModel">Initial value of the CodModel property.</param>
        /// <param name="codUsuari">Initial value of the CodUsuari property.</param>
        public static Vehicle CreateVehicle(global::System.Int32 codVehicle, global::System.Int32 codModel, global::System.Int32 codUsuari)
        {
            Vehicle vehicle = new Vehicle();
            vehicle.CodVehicle = codVehicle;
            vehicle.CodModel = codModel;
            vehicle.CodUsuari = codUsuari;
            return vehicle;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CodVehicle
        {
            get
            {
                return _CodVehicle;
            }
            set
            {
                if (_CodVehicle != value)
                {
                    ReportPropertyChanging("CodVehicle");
                    _CodVehicle = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CodVehicle");
                }
            }
        }
        private global::System.Int32 _CodVehicle;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CodModel
        {
            get
            {
                return _CodModel;
            }
            set
            {
                ReportPropertyChanging("CodModel");
                _CodModel = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CodModel");
            }
        }
        private global::System.Int32 _CodModel;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CodUsuari
        {
            get
            {
                return _CodUsuari;
            }
            set
            {
                ReportPropertyChanging("CodUsuari");
                _CodUsuari = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CodUsuari");
            }
        }
        private global::System.Int32 _CodUsuari;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Nom
        {
            get
            {
                return _Nom;
            }
            set
            {
                ReportPropertyChanging("Nom");
                _Nom = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Nom");
            }
        }
        private global::System.String _Nom;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Foto
        {
            get
            {
                return _Foto;
            }
            set
            {
                ReportPropertyChanging("Foto");
                _Foto = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Foto");
            }
        }
        private global::System.String _Foto;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Any_matriculacio
        {
            get
            {
                return _Any_matriculacio;
            }
            set
            {
                ReportPropertyChanging("Any_matriculacio");
                _Any_matriculacio = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Any_matriculacio");
            }
        }
        private Nullable<global::System.Int32> _Any_matriculacio;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Km
        {
            get
            {
                return _Km;
            }
            set
            {
                ReportPropertyChanging("Km");
                _Km = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Km");
            }
        }
        private Nullable<global::System.Int32> _Km;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Preu
        {
            get
            {
                return _Preu;
            }
            set
            {
                ReportPropertyChanging("Preu");
                _Preu = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Preu");
            }
        }
        private Nullable<global::System.Int32> _Preu;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Combustible
        {
            get
            {
                return _Combustible;
            }
            set
            {
                ReportPropertyChanging("Combustible");
                _Combustible = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Combustible");
            }
        }
        private global::System.String _Combustible;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Portes
        {
            get
            {
                return _Portes;
            }
            set
            {
                ReportPropertyChanging("Portes");
                _Portes = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Portes");
            }
        }
        private Nullable<global::System.Int32> _Portes;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Matricula
        {
            get
            {
                return _Matricula;
            }
            set
            {
                ReportPropertyChanging("Matricula");
                _Matricula = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Matricula");
            }
        }
        private global::System.String _Matricula;

        #endregion
    	#region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BBDDVehiclesModel", "FK_Vehicle_Model", "Model")]
        public Model Model
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Model>("BBDDVehiclesModel.FK_Vehicle_Model", "Model").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Model>("BBDDVehiclesModel.FK_Vehicle_Model", "Model").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Model> ModelReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Model>("BBDDVehiclesModel.FK_Vehicle_Model", "Model");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Model>("BBDDVehiclesModel.FK_Vehicle_Model", "Model", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BBDDVehiclesModel", "FK_Oferta_Vehicle", "Oferta")]
        public EntityCollection<Oferta> Ofertas
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Oferta>("BBDDVehiclesModel.FK_Oferta_Vehicle", "Oferta");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Oferta>("BBDDVehiclesModel.FK_Oferta_Vehicle", "Oferta", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BBDDVehiclesModel", "FK_Vehicle_Usuaris", "Usuaris")]
        public Usuari Usuari
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Usuari>("BBDDVehiclesModel.FK_Vehicle_Usuaris", "Usuaris").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Usuari>("BBDDVehiclesModel.FK_Vehicle_Usuaris", "Usuaris").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Usuari> UsuariReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Usuari>("BBDDVehiclesModel.FK_Vehicle_Usuaris", "Usuaris");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Usuari>("BBDDVehiclesModel.FK_Vehicle_Usuaris", "Usuaris", value);
                }
            }
        }

        #endregion

    }

    #endregion

}
