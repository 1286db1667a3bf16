[assembly: global::System.Data.Objects.DataClasses.EdmSchemaAttribute()]
#region EDM Relationship Metadata

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("BBDDVehiclesModel", "FK_Model_Marca", "Marca", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::AccesDadesEF.DataLayer.Marca), "Model", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::AccesDadesEF.DataLayer.Model), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("BBDDVehiclesModel", "FK_Vehicle_Model", "Model", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::AccesDadesEF.DataLayer.Model), "Vehicle", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::AccesDadesEF.DataLayer.Vehicle), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("BBDDVehiclesModel", "FK_Vehicle_Usuaris", "Usuaris", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::AccesDadesEF.DataLayer.Usuari), "Vehicle", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::AccesDadesEF.DataLayer.Vehicle), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("BBDDVehiclesModel", "FK_Oferta_Vehicle", "Vehicle", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::AccesDadesEF.DataLayer.Vehicle), "Oferta", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::AccesDadesEF.DataLayer.Oferta), true)]

#endregion

namespace AccesDadesEF.DataLayer
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// EntityType is mapped to BBDDVehiclesModel.Marca
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityType(NamespaceName="BBDDVehiclesModel", Name="Marca")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class Marca : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Marca object.
        /// </summary>
        /// <param name="codMarca">Initial value of the CodMarca property.</param>
        public static Marca CreateMarca(global::System.Int32 codMarca)
        {
            return new Marca
            {
                CodMarca = codMarca
            };
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 CodMarca
        {
            get
            {
                return this._CodMarca;
            }
            set
            {
                if (this._CodMarca != value)
                {
                    this.OnCodMarcaChanging(value);
                    this.ReportPropertyChanging("CodMarca");
                    this._CodMarca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("CodMarca");
                    this.OnCodMarcaChanged();
                }
            }
        }
        private global::System.Int32 _CodMarca;
        partial void OnCodMarcaChanging(global::System.Int32 value);
        partial void OnCodMarcaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Nom
        {
            get
            {
                return this._Nom;
            }
            set
            {
                this.OnNomChanging(value);
                this.ReportPropertyChanging("Nom");
                this._Nom = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Nom");
                this.OnNomChanged();
            }
        }
        private global::System.String _Nom;
        partial void OnNomChanging(global::System.String value);
        partial void OnNomChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("BBDDVehiclesModel", "FK_Model_Marca", "Model")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::AccesDadesEF.DataLayer.Model> Models
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::AccesDadesEF.DataLayer.Model>("BBDDVehiclesModel.FK_Model_Marca", "Model");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::AccesDadesEF.DataLayer.Model>("BBDDVehiclesModel.FK_Model_Marca", "Model", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// EntityType is mapped to BBDDVehiclesModel.Model
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityType(NamespaceName="BBDDVehiclesModel", Name="Model")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class Model : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Model object.
        /// </summary>
        /// <param name="codModel">Initial value of the CodModel property.</param>
        /// <param name="codMarca">Initial value of the CodMarca property.</param>
        public static Model CreateModel(global::System.Int32 codModel, global::System.Int32 codMarca)
        {
            return new Model
            {
                CodModel = codModel,
                CodMarca = codMarca
            };
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 CodModel
        {
            get
            {
                return this._CodModel;
            }
            set
            {
                if (this._CodModel != value)
                {
                    this.OnCodModelChanging(value);
                    this.ReportPropertyChanging("CodModel");
                    this._CodModel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("CodModel");
                    this.OnCodModelChanged();
                }
            }
        }
        private global::System.Int32 _CodModel;
        partial void OnCodModelChanging(global::System.Int32 value);
        partial void OnCodModelChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 CodMarca
        {
            get
            {
                return this._CodMarca;
            }
            set
            {
                this.OnCodMarcaChanging(value);
                this.ReportPropertyChanging("CodMarca");
                this._CodMarca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CodMarca");
                this.OnCodMarcaChanged();
            }
        }
        private global::System.Int32 _CodMarca;
        partial void OnCodMarcaChanging(global::System.Int32 value);
        partial void OnCodMarcaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Nom
        {
            get
            {
                return this._Nom;
            }
            set
            {
                this.OnNomChanging(value);
                this.ReportPropertyChanging("Nom");
                this._Nom = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Nom");
                this.OnNomChanged();
            }
        }
        private global::System.String _Nom;
        partial void OnNomChanging(global::System.String value);
        partial void OnNomChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("BBDDVehiclesModel", "FK_Model_Marca", "Marca")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::AccesDadesEF.DataLayer.Marca Marca
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AccesDadesEF.DataLayer.Marca>("BBDDVehiclesModel.FK_Model_Marca", "Marca").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AccesDadesEF.DataLayer.Marca>("BBDDVehiclesModel.FK_Model_Marca", "Marca").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::AccesDadesEF.DataLayer.Marca> MarcaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::AccesDadesEF.DataLayer.Marca>("BBDDVehiclesModel.FK_Model_Marca", "Marca");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::AccesDadesEF.DataLayer.Marca>("BBDDVehiclesModel.FK_Model_Marca", "Marca", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("BBDDVehiclesModel", "FK_Vehicle_Model", "Vehicle")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::AccesDadesEF.DataLayer.Vehicle> Vehicles
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::AccesDadesEF.DataLayer.Vehicle>("BBDDVehiclesModel.FK_Vehicle_Model", "Vehicle");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::AccesDadesEF.DataLayer.Vehicle>("BBDDVehiclesModel.FK_Vehicle_Model", "Vehicle", value);
                }
            }
        }

        #endregion
    }

    #endregion

}
