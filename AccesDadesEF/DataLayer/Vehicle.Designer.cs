namespace AccesDadesEF.DataLayer {
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BBDDVehiclesModel", Name="Vehicle")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class Vehicle : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new Vehicle object.
        /// </summary>
        /// <param name="codVehicle">Initial value of the CodVehicle property.</param>
        /// <param name="codModel">Initial value of the CodModel property.</param>
        /// <param name="codUsuari">Initial value of the CodUsuari property.</param>
        public static Vehicle CreateVehicle(int codVehicle, int codModel, int codUsuari) {
            Vehicle vehicle = new Vehicle();
            vehicle.CodVehicle = codVehicle;
            vehicle.CodModel = codModel;
            vehicle.CodUsuari = codUsuari;
            return vehicle;
        }
        private int _CodVehicle;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CodVehicle {
            get {
                return this._CodVehicle;
            }
            set {
                if ((this._CodVehicle != value)) {
                    this.ReportPropertyChanging("CodVehicle");
                    this._CodVehicle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("CodVehicle");
                }
            }
        }
        private int _CodModel;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CodModel {
            get {
                return this._CodModel;
            }
            set {
                this.ReportPropertyChanging("CodModel");
                this._CodModel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CodModel");
            }
        }
        private int _CodUsuari;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CodUsuari {
            get {
                return this._CodUsuari;
            }
            set {
                this.ReportPropertyChanging("CodUsuari");
                this._CodUsuari = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CodUsuari");
            }
        }
        private string _Nom;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Nom {
            get {
                return this._Nom;
            }
            set {
                this.ReportPropertyChanging("Nom");
                this._Nom = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Nom");
            }
        }
        private string _Foto;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Foto {
            get {
                return this._Foto;
            }
            set {
                this.ReportPropertyChanging("Foto");
                this._Foto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Foto");
            }
        }
        private global::System.Nullable<int> _Any_matriculacio;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> Any_matriculacio {
            get {
                return this._Any_matriculacio;
            }
            set {
                this.ReportPropertyChanging("Any_matriculacio");
                this._Any_matriculacio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Any_matriculacio");
            }
        }
        private global::System.Nullable<int> _Km;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> Km {
            get {
                return this._Km;
            }
            set {
                this.ReportPropertyChanging("Km");
                this._Km = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Km");
            }
        }
        private global::System.Nullable<int> _Preu;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> Preu {
            get {
                return this._Preu;
            }
            set {
                this.ReportPropertyChanging("Preu");
                this._Preu = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Preu");
            }
        }
        private string _Combustible;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Combustible {
            get {
                return this._Combustible;
            }
            set {
                this.ReportPropertyChanging("Combustible");
                this._Combustible = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Combustible");
            }
        }
        private global::System.Nullable<int> _Portes;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> Portes {
            get {
                return this._Portes;
            }
            set {
                this.ReportPropertyChanging("Portes");
                this._Portes = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Portes");
            }
        }
        private string _Matricula;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Matricula {
            get {
                return this._Matricula;
            }
            set {
                this.ReportPropertyChanging("Matricula");
                this._Matricula = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Matricula");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("BBDDVehiclesModel", "FK_Vehicle_Model", "Model")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public Model Model {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Model>("BBDDVehiclesModel.FK_Vehicle_Model", "Model").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Model>("BBDDVehiclesModel.FK_Vehicle_Model", "Model").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Model> ModelReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Model>("BBDDVehiclesModel.FK_Vehicle_Model", "Model");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Model>("BBDDVehiclesModel.FK_Vehicle_Model", "Model", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("BBDDVehiclesModel", "FK_Oferta_Vehicle", "Oferta")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Oferta> Ofertas {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<Oferta>("BBDDVehiclesModel.FK_Oferta_Vehicle", "Oferta");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<Oferta>("BBDDVehiclesModel.FK_Oferta_Vehicle", "Oferta", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("BBDDVehiclesModel", "FK_Vehicle_Usuaris", "Usuaris")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public Usuari Usuari {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Usuari>("BBDDVehiclesModel.FK_Vehicle_Usuaris", "Usuaris").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Usuari>("BBDDVehiclesModel.FK_Vehicle_Usuaris", "Usuaris").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Usuari> UsuariReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Usuari>("BBDDVehiclesModel.FK_Vehicle_Usuaris", "Usuaris");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Usuari>("BBDDVehiclesModel.FK_Vehicle_Usuaris", "Usuaris", value);
                }
            }
        }
    }
}
