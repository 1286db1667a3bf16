/*
 * Maps the Oferta entity of BBDDVehiclesModel onto an Entity Framework EntityObject. Each scalar
 * setter wraps the field assignment in ReportPropertyChanging and ReportPropertyChanged, so the
 * owning ObjectContext records the edit and SaveChanges writes it. CodOferta is the entity key.
 * Vehicle and VehicleReference both read the same end of the FK_Oferta_Vehicle relationship
 * through the RelationshipManager. Class attributes make the type serializable, and data-contract
 * serialization keeps object references.
 */
namespace AccesDadesEF.DataLayer
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityTypeAttribute(NamespaceName="BBDDVehiclesModel", Name="Oferta")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Oferta : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Oferta object.
        /// </summary>
        /// <param name="codOferta">Initial value of the CodOferta property.</param>
        /// <param name="codVehicle">Initial value of the CodVehicle property.</param>
        public static Oferta CreateOferta(int codOferta, int codVehicle)
        {
            // Only the two non-nullable properties are set; price and buyer fields stay null.
            Oferta oferta = new Oferta();
            oferta.CodOferta = codOferta;
            oferta.CodVehicle = codVehicle;
            return oferta;
        }

        #endregion

        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int CodOferta
        {
            get
            {
                return _CodOferta;
            }
            set
            {
                // Only the key setter skips an equal value, so reassigning the same key reports no
                // change; the other setters report every assignment, even of an equal value.
                if (_CodOferta != value)
                {
                    ReportPropertyChanging("CodOferta");
                    // SetValidValue passes an int through unchanged; it is called for uniformity
                    // with the nullable setters.
                    _CodOferta = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CodOferta");
                }
            }
        }
        private int _CodOferta;
    
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public int CodVehicle
        {
            get
            {
                return _CodVehicle;
            }
            set
            {
                ReportPropertyChanging("CodVehicle");
                _CodVehicle = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CodVehicle");
            }
        }
        private int _CodVehicle;
    
        /// <summary>
        /// Nullable in the model although AddOffer always supplies a price.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> Preu_Oferta
        {
            get
            {
                return _Preu_Oferta;
            }
            set
            {
                ReportPropertyChanging("Preu_Oferta");
                _Preu_Oferta = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Preu_Oferta");
            }
        }
        private Nullable<int> _Preu_Oferta;
    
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
                ReportPropertyChanging("Nom_Comprador");
                // The true argument allows null; with false, SetValidValue would throw a
                // ConstraintException for null.
                _Nom_Comprador = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Nom_Comprador");
            }
        }
        private global::System.String _Nom_Comprador;
    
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
                ReportPropertyChanging("Tfno_Comprador");
                _Tfno_Comprador = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Tfno_Comprador");
            }
        }
        private global::System.String _Tfno_Comprador;
    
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
                ReportPropertyChanging("E_mail_Comprador");
                _E_mail_Comprador = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("E_mail_Comprador");
            }
        }
        private global::System.String _E_mail_Comprador;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore leave the related vehicle out of XML and SOAP output, while
        /// DataMember keeps it in data-contract serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BBDDVehiclesModel", "FK_Oferta_Vehicle", "Vehicle")]
        public Vehicle Vehicle
        {
            get
            {
                // Value is whatever Vehicle is attached at this end, null when none is.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Vehicle>("BBDDVehiclesModel.FK_Oferta_Vehicle", "Vehicle").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Vehicle>("BBDDVehiclesModel.FK_Oferta_Vehicle", "Vehicle").Value = value;
            }
        }
        /// <summary>
        /// Hidden from property grids; exposes the EntityReference itself, for example to check
        /// IsLoaded or call Load.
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
                // A null assignment is ignored and leaves the current reference in place; a
                // non-null one is installed through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Vehicle>("BBDDVehiclesModel.FK_Oferta_Vehicle", "Vehicle", value);
                }
            }
        }

        #endregion
    }
}
