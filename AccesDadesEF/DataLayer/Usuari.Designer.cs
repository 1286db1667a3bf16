namespace AccesDadesEF.DataLayer {
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BBDDVehiclesModel", Name="Usuari")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class Usuari : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new Usuari object.
        /// </summary>
        /// <param name="codUsuari">Initial value of the CodUsuari property.</param>
        public static Usuari CreateUsuari(int codUsuari) {
            Usuari usuari = new Usuari();
            usuari.CodUsuari = codUsuari;
            return usuari;
        }
        private int _CodUsuari;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CodUsuari {
            get {
                return this._CodUsuari;
            }
            set {
                if ((this._CodUsuari != value)) {
                    this.ReportPropertyChanging("CodUsuari");
                    this._CodUsuari = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("CodUsuari");
                }
            }
        }
        private string _Nom_Usuari;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Nom_Usuari {
            get {
                return this._Nom_Usuari;
            }
            set {
                this.ReportPropertyChanging("Nom_Usuari");
                this._Nom_Usuari = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Nom_Usuari");
            }
        }
        private string _Password;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this._Password;
            }
            set {
                this.ReportPropertyChanging("Password");
                this._Password = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Password");
            }
        }
        private string _E_mail;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string E_mail {
            get {
                return this._E_mail;
            }
            set {
                this.ReportPropertyChanging("E_mail");
                this._E_mail = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("E_mail");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("BBDDVehiclesModel", "FK_Vehicle_Usuaris", "Vehicle")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Vehicle> Vehicles {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<Vehicle>("BBDDVehiclesModel.FK_Vehicle_Usuaris", "Vehicle");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<Vehicle>("BBDDVehiclesModel.FK_Vehicle_Usuaris", "Vehicle", value);
                }
            }
        }
    }
}
