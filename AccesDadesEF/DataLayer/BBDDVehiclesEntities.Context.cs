namespace AccesDadesEF.DataLayer
{
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;

    /// <summary>
    /// Object context for the vehicle database. Each business method creates its own and disposes
    /// it, so tracked entities do not outlive a single call.
    /// </summary>
    public class BBDDVehiclesEntities : ObjectContext
    {
        private ObjectSet<Marca> _Marcas;
        private ObjectSet<Model> _Models;
        private ObjectSet<Oferta> _Ofertas;
        private ObjectSet<Usuari> _Usuaris;
        private ObjectSet<Vehicle> _Vehicles;

        /// <summary>
        /// Initializes a new BBDDVehiclesEntities object using the connection string found in the 'BBDDVehiclesEntities' section of the application configuration file.
        /// </summary>
        public BBDDVehiclesEntities()
            : base("name=BBDDVehiclesEntities", "BBDDVehiclesEntities")
        {
            // Lazy loading lets navigation properties load on first access, but only while this
            // context is still open. After disposal, touching an unloaded relation fails.
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Initialize a new BBDDVehiclesEntities object.
        /// </summary>
        public BBDDVehiclesEntities(string connectionString)
            : base(connectionString, "BBDDVehiclesEntities")
        {
            // The string given here is used as is, either as a name=... reference to the
            // configuration or as a full entity connection string.
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Initialize a new BBDDVehiclesEntities object.
        /// </summary>
        public BBDDVehiclesEntities(EntityConnection connection)
            : base(connection, "BBDDVehiclesEntities")
        {
            // The context keeps the given connection instead of opening its own from
            // configuration.
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// There are no comments for Marcas in the schema.
        /// </summary>
        public ObjectSet<Marca> Marcas
        {
            get
            {
                // Each set is created on first access and then reused for the lifetime of this
                // context instance.
                if ((_Marcas == null))
                {
                    // The name passed must match the entity set name in the model's container, or
                    // CreateObjectSet fails.
                    _Marcas = base.CreateObjectSet<Marca>("Marcas");
                }
                return _Marcas;
            }
        }

        /// <summary>
        /// There are no comments for Models in the schema.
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

        /// <summary>
        /// There are no comments for Ofertas in the schema.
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

        /// <summary>
        /// There are no comments for Usuaris in the schema.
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

        /// <summary>
        /// There are no comments for Vehicles in the schema.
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
        #region AddTo Methods

        /// <summary>
        /// Deprecated Method for adding a new object to the Marcas EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMarcas(Marca marca)
        {
            // Adds by entity set name, which has the same effect as AddObject on the matching
            // ObjectSet. The row is inserted only at the next SaveChanges.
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
}
