/*
 * Talks to the activation service for the serial stored in the registry and drives the timers
 * behind later retries. TryActivate and TryRenew send the serial with machine data from
 * ActivationCustomerData and turn a thrown request into the default Invalid reply. On 200 or 201
 * they store dates in user settings; any other reply except 409 starts the hourly timer. The
 * hourly timer raises ShortTryAuthenticateEvent and the weekly timer raises LongAuthenticateEvent,
 * and subscribers do the actual retrying. The stored RenewalDate decides whether TryRenew contacts
 * the server or only schedules the weekly timer.
 */
using GlobalAutoCorrect.Core.UserSettings;
using System;
using System.Timers;
using AutoCorrect.Core.Client;

namespace AutoCorrect.Core.Activation
{
    public class SerialNumberActivation : ISerialActivation
    {
        /// <summary>
        /// Both events start with an empty handler, so raising them never fails for lack of
        /// subscribers.
        /// </summary>
        public event EventHandler<bool> ShortTryAuthenticateEvent = (s, b) => { };
        public event EventHandler<bool> LongAuthenticateEvent = (s, b) => { };

        private readonly IGactivationClient client;
        private readonly IUserSettingsRepository userSettingsRepo;
        private readonly IRegistryValues registry;
        private readonly IClock clock;
        private readonly IGacTimer weeklyTimer;
        private readonly IGacTimer hourlyTimer;
        private readonly IActivationCustomerData activateCutsomerData;
        private readonly string url;
        /// <summary>
        /// Length of a renewal period; renewal dates are set this far ahead, and any stored date
        /// further ahead than this is distrusted.
        /// </summary>
        private readonly TimeSpan lapsedRenewalTime;

        /// <summary>
        ///     Daily Activation timer for client activation  
        /// </summary>
        /// <param name="initialAuthoriseTimer">Initial hourly authorisation timer</param>
        /// <param name="renewAuthoriseTimer">Weekly authorisation timer</param>
        public SerialNumberActivation(IUserSettingsRepository userSettingsRepository, IGacTimer initialAuthoriseTimer, IGacTimer renewAuthoriseTimer, IRegistryValues userRegistry, string url, TimeSpan lapsedRenewalTime)
        {
            if (userSettingsRepository == null)
            {
                throw new ArgumentNullException("userSettingsRepository");
            }

            if (initialAuthoriseTimer == null)
            {
                throw new ArgumentNullException("initialAuthoriseTimer");
            }

            if (renewAuthoriseTimer == null)
            {
                throw new ArgumentNullException("renewAuthoriseTimer");
            }

            if (userRegistry == null)
            {
                throw new ArgumentNullException("userRegistry");
            }

            if (string.IsNullOrWhiteSpace(url))
            {
                throw new ArgumentNullException("url");
            }

            // This constructor builds its own client, clock and customer data, so only settings,
            // timers, registry and url come from the caller. The url must not be blank here, while
            // the other constructor rejects only null.
            client = new GactivationClient();
            registry = userRegistry;
            clock = new SystemClock();
            activateCutsomerData = new ActivationCustomerData(registry);
            this.userSettingsRepo = userSettingsRepository;
            this.weeklyTimer = renewAuthoriseTimer;
            this.url = url;
            this.lapsedRenewalTime = lapsedRenewalTime;
            this.hourlyTimer = initialAuthoriseTimer;
            this.hourlyTimer.Elapsed += OneHourReactivationTimer;
            this.weeklyTimer.Elapsed += WeeklyActivationTimer;
        }

        public SerialNumberActivation(IGactivationClient client, IUserSettingsRepository userSettingsRepo, IRegistryValues registry, IClock clock, IGacTimer initialAuthoriseTimer, IGacTimer renewAuthoriseTimer, IActivationCustomerData activateCutsomerData, string url, TimeSpan lapsedRenewalTime)
        {
            if (client == null)
            {
                throw new ArgumentNullException("client");
            }

            if (userSettingsRepo == null)
            {
                throw new ArgumentNullException("userSettingsRepo");
            }

            if (registry == null)
            {
                throw new ArgumentNullException("registry");
            }

            if (clock == null)
            {
                throw new ArgumentNullException("clock");
            }

            if (renewAuthoriseTimer == null)
            {
                throw new ArgumentNullException("renewAuthoriseTimer");
            }

            if (activateCutsomerData == null)
            {
                throw new ArgumentNullException("activateCutsomerData");
            }

            if (initialAuthoriseTimer == null)
            {
                throw new ArgumentNullException("initialAuthoriseTimer");
            }

            if (url == null)
            {
                throw new ArgumentNullException("url");
            }

            this.client = client;
            this.userSettingsRepo = userSettingsRepo;
            this.registry = registry;
            this.clock = clock;
            this.weeklyTimer = renewAuthoriseTimer;
            this.activateCutsomerData = activateCutsomerData;
            this.hourlyTimer = initialAuthoriseTimer;
            this.url = url;
            this.lapsedRenewalTime = lapsedRenewalTime;
            this.hourlyTimer.Elapsed += OneHourReactivationTimer;
            this.weeklyTimer.Elapsed += WeeklyActivationTimer;
        }

        private void WeeklyActivationTimer(object sender, ElapsedEventArgs e)
        {
            LongAuthenticateEvent(this, true);
        }

        /// <summary>
        ///   Activate client at installation time
        /// </summary>
        public async System.Threading.Tasks.Task<GacActivationResponse> TryActivate()
        {
            var activationResponse = new GacActivationResponse();

            // The serial is read again from the registry on each call, so a serial changed after
            // startup is what gets sent.
            var serialNumber = registry.GetValue(RegistryValue.Serial);

            // Machine data is built before the try block, so a failure there, such as a blank
            // install date, escapes to the caller.
            var customerData = activateCutsomerData.BuildActivationData();

            try
            {
                // Any exception from the request is swallowed, leaving the default reply with
                // status 0, which the processing step treats as a retry case.
                activationResponse = await client.ActivateSerialNumber(url, serialNumber, customerData);

                if (activationResponse.State == ActivationState.Invalid)
                {
                    activationResponse.Message = Resources.ResourceFormatStringCommands.InvalidSerialMessage(serialNumber).ToString();
                }
            }

            catch
            {
            }
          
            return ProcessActivationResponseMessage(activationResponse);
        }

        public async System.Threading.Tasks.Task<GacActivationResponse> TryRenew()
        {
            var activationResponse = new GacActivationResponse();

            var renewalDateString = String.Empty;

            // Without a RenewalDate setting nothing is sent and null comes back.
            if (!userSettingsRepo.TryGet(UserSettingKeys.RenewalDate, out renewalDateString))
            {
                return null;
            }

            DateTime dt = DateTime.MinValue;

            // Renew now when the date does not parse, has passed, or lies more than
            // lapsedRenewalTime ahead. With a 7-day period, a date 3 days ahead only schedules the
            // timer, while one 10 days ahead triggers a renewal.
            if (!DateTime.TryParse(renewalDateString, out dt) || (dt < clock.Now || dt > clock.Now.Add(this.lapsedRenewalTime)))
            {
                var customerData = activateCutsomerData.BuildActivationData();

                var serialNumber = registry.GetValue(RegistryValue.Serial);

                try
                {
                    activationResponse = await client.RenewSerialNumber(url, serialNumber, customerData);

                    if (activationResponse.State == ActivationState.Invalid)
                    {
                        activationResponse.Message = Resources.ResourceFormatStringCommands.InvalidSerialMessage(serialNumber).ToString();
                    }
                }

                catch
                {
                }

                return ProcessRenewResponseMessage(activationResponse);
            }

            // A date inside the window is trusted: the weekly timer is set to fire then, and a
            // Valid reply with status 0 is returned without contacting the server.
            StartTimerForElapsedTime(dt);

            return new GacActivationResponse() { State = ActivationState.Valid };
        }

        private void StartTimerForElapsedTime(DateTime renewalDate)
        {
            // The difference is cast to int milliseconds, so the delay must stay under about 24.8
            // days to be representable; e.g. 2 days gives 172800000.
            double timeDifferenceFromNow = (renewalDate - clock.Now).TotalMilliseconds;

            // A date already reached leaves the weekly timer unchanged.
            if (timeDifferenceFromNow > 0)
            {
                weeklyTimer.SetTimer((int)timeDifferenceFromNow);
                weeklyTimer.Start();
            }
        }

        /// <summary>
        /// Sets the next renewal one full period from now, saves it so TryRenew can read it, and
        /// schedules the weekly timer for that moment.
        /// </summary>
        public void SetRenewDateTime()
        {
            DateTime renewalDate = clock.Now.Add(this.lapsedRenewalTime);
            userSettingsRepo.Set(UserSettingKeys.RenewalDate, renewalDate);
            StartTimerForElapsedTime(renewalDate);
        }

        private GacActivationResponse ProcessActivationResponseMessage(GacActivationResponse activationResponse)
        {
            switch (activationResponse.StatusCode)
            {
                case 200:
                case 201:
                    {
                        // Success records the activation date that Activate checks before sending
                        // a first activation, then starts the renewal cycle.
                        userSettingsRepo.Set(UserSettingKeys.ActivationDate, clock.Now);
                        SetRenewDateTime();
                        return activationResponse;
                    }
                case 409:
                    {
                        // A 409 changes no state; the caller shows the unauthorised dialog.
                        return activationResponse;
                    }
                default:
                    {
                        // Any other code, including 0 from a swallowed exception, starts the
                        // hourly timer so ShortTryAuthenticateEvent keeps firing for retries.
                        hourlyTimer.Start();
                        return activationResponse;
                    }
            }
        }

        private GacActivationResponse ProcessRenewResponseMessage(GacActivationResponse activationResponse)
        {
            switch (activationResponse.StatusCode)
            {
                case 200:
                case 201:
                    {
                        // Renewal success only moves the renewal date; ActivationDate is left as
                        // is.
                        SetRenewDateTime();
                        return activationResponse;
                    }
                case 409:
                    {
                        return activationResponse;
                    }
                default:
                    {
                        hourlyTimer.Start();
                        return activationResponse;
                    }
            }
        }
        private void OneHourReactivationTimer(object sender, EventArgs eventArgs)
        {
            ShortTryAuthenticateEvent(this, true);
        }
    }
}
